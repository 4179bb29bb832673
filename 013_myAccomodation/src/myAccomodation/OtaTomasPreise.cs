/*
 * Models rows of the otaTomasPreise price table and fills it from two sources: tiered
 * accommodation prices in a LogieStruct and single price entries in a PreisStruct.
 * prepareInsertLogie stages tier rows with the InAction status for every hotel of a mandant and
 * every mapping of that hotel. activateInsertLogie then turns status 2 rows into status 0, or
 * resetInsertLogie deletes them. save(PreisStruct) instead inserts Released rows directly, one per
 * mapping of the entry's Leistung whose Preisgruppe matches. getPreise2Transfer reads status 0
 * rows for a hotel, and fill turns each reader row into a struct.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace myAccomodation
{
    /// <summary>
    /// Data holder for one row; strings start empty and the dates start at Util.getMinDate() or
    /// DateTime.MinValue, so a fresh struct holds no null strings.
    /// </summary>
    public class OtaTomasPreiseStruct
    {
        private int id;                         //(PK)
        private int mandantid;
        private string hotelid = "";
        private string invcode = "";
        private string rate = "";
        private DateTime fromdate = Util.getMinDate();
        private DateTime todate = Util.getMinDate();
        private int pricetype; //0=normaler Preis; 6=Ferienwohnung; 7=Hotel; 8=Vermittlung; 9=Apartmenthaus
        private int fromcond;
        private int tocond;
        private int calc;
        private int persons;
        private double amount;
        private int leistungid;
        private int status; // 0=Offen(TransferAllowed); 2=ProcessInAction(Temp)
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuserid;

        public OtaTomasPreiseStruct()
        {
        }

        #region PROPERTIES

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

        public string HotelID
        {
            get { return hotelid; }
            set { hotelid = value; }
        }

        public string InvCode
        {
            get { return invcode; }
            set { invcode = value; }
        }

        public string Rate
        {
            get { return rate; }
            set { rate = value; }
        }

        public DateTime FromDate
        {
            get { return fromdate; }
            set { fromdate = value; }
        }

        public DateTime ToDate
        {
            get { return todate; }
            set { todate = value; }
        }

        public int PriceType
        {
            get { return pricetype; }
            set { pricetype = value; }
        }

        public int FromCond
        {
            get { return fromcond; }
            set { fromcond = value; }
        }

        public int ToCond
        {
            get { return tocond; }
            set { tocond = value; }
        }

        public int Calc
        {
            get { return calc; }
            set { calc = value; }
        }

        public int Persons
        {
            get { return persons; }
            set { persons = value; }
        }

        public double Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        public int LeistungId
        {
            get { return leistungid; }
            set { leistungid = value; }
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

        #endregion 



    }

    /// <summary>
    /// Like the other beans, it opens its own database from the caller's connection string and
    /// relies on the finalizer to close it.
    /// </summary>
    public class OtaTomasPreiseBean
    {
        private database m_db;
        private string TABLENAME = "otaTomasPreise";

        public OtaTomasPreiseBean(database db) //Konstruktor, der von einer bestehenden Datenbankverbindung ausgeht
        {
            m_db = new database(db.getConnectionString());
        }

        ~OtaTomasPreiseBean()  // destructor
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        #region SELECTS
        #region SINGLE

        /// <summary>
        /// Maps the reader's current row onto a new struct, so getPreis and getPreise2Transfer
        /// share one column-to-property mapping; a cast throws if a column is NULL or has another
        /// type, for example amount stored as anything but double.
        /// </summary>
        private OtaTomasPreiseStruct fill(FormDataHandler fdh)
        {
            return new OtaTomasPreiseStruct
            {
                Id = (int)fdh.get("id"),
                MandantId = (int)fdh.get("mandantid"),
                HotelID = (string)fdh.get("hotelid"),
                InvCode = (string)fdh.get("invcode"),
                Rate = (string)fdh.get("rate"),
                FromDate = (DateTime)fdh.get("fromdate"),
                ToDate = (DateTime)fdh.get("todate"),
                PriceType = (int)fdh.get("pricetype"),
                FromCond = (int)fdh.get("fromcond"),
                ToCond = (int)fdh.get("tocond"),
                Calc = (int)fdh.get("calc"),
                Persons = (int)fdh.get("persons"),
                Amount = (double)fdh.get("amount"),
                LeistungId = (int)fdh.get("leistungid"),
                Status = (int)fdh.get("status"),
                Lastchange = (DateTime)fdh.get("lastchange"),
                Lastchangeuserid = (int)fdh.get("lastchangeuserid")
            };
        }


        public OtaTomasPreiseStruct getPreis(int id)
        {
            OtaTomasPreiseStruct pdata = null;

            // Returns null when no row has this id.
            System.Data.DataTableReader rd = m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id);
            FormDataHandler fdh = new FormDataHandler(rd);

            if (fdh.check())
            {
                pdata = fill(fdh);
            }
            return pdata;
        }

        #endregion

        #region LISTS
        /// <summary>
        /// Passes leistungid 0, so with mandantid 0 this falls through to the query filtered by
        /// hotel alone.
        /// </summary>
        public List<OtaTomasPreiseStruct> getPreise2TransferOnMandant(int mandantid, string hotelid)
        {
            return getPreise2Transfer(mandantid, hotelid, 0);
        }


        public List<OtaTomasPreiseStruct> getPreise2Transfer(int mandantid, string hotelid, int leistungid)
        {
            List<OtaTomasPreiseStruct> lsData = new List<OtaTomasPreiseStruct>();

            // A null hotelid becomes empty and each single quote is doubled, so hotel A'B is
            // matched as the SQL literal 'A''B'.
            string sHotelId = (hotelid ?? "").Replace("'", "''");
            string sSql = "";
            // mandantid takes precedence over leistungid: with mandantid 7 and leistungid 12 only
            // the mandant filter applies. All three variants keep only status 0 rows.
            if (mandantid != 0)
            {
                sSql = string.Format("select * from " + TABLENAME + " where status = 0 and mandantid = {0} and hotelid = '{1}'", mandantid, sHotelId);
            }
            else if (leistungid != 0)
            {
                sSql = string.Format("select * from " + TABLENAME + " where status = 0 and leistungid = {0} and hotelid = '{1}'", leistungid, sHotelId);
            }
            else
            {
                sSql = string.Format("select * from " + TABLENAME + " where status = 0 and hotelid = '{0}'", sHotelId);
            }

            System.Data.DataTableReader rd = m_db.dtrSelectSQL(sSql);
            FormDataHandler fdh = new FormDataHandler(rd);

            // An empty result gives an empty list.
            if (fdh.check())
            {
                do
                {
                    lsData.Add(fill(fdh));

                } while (fdh.next());
            }
            return lsData;
        }
        #endregion

        #endregion

        #region SAVE&DELETE&RESTORE
        #region INSERT

        public bool createPreise()
        {
            bool bReturn = true;

            PreisBean prBean = new PreisBean(this.m_db);

            return bReturn;
        }

        /// <summary>
        /// Acts on the whole table, not on one mandant: every staged status 2 row becomes status 0
        /// and is then picked up by getPreise2Transfer.
        /// </summary>
        public bool activateInsertLogie() //2=ProcessInAction(Temp)
        {
            return this.m_db.execute(string.Format("update {0} set status=0 where status=2", TABLENAME));
        }

        /// <summary>
        /// Deletes every staged status 2 row in the table, whichever mandant staged it.
        /// </summary>
        public bool resetInsertLogie() //2=ProcessInAction(Temp)
        {
            return this.m_db.execute(string.Format("delete from {0} where status=2", TABLENAME));
        }

        /// <summary>
        /// Stages up to three price tiers for each hotel mapping from one LogieStruct. When bReset
        /// is true nothing is written and the result is true. Otherwise the result is the outcome
        /// of the last tier handled, so a failed save can be followed by true.
        /// </summary>
        public bool prepareInsertLogie(LogieStruct lsdata, bool bReset, string sOldValue)
        {
            bool bReturn = true;
            OtaTomasPreiseStruct psdata = null;

            // Hotels come from the LogieStruct's mandant. Each hotel's TomasID selects its
            // mappings, and each mapping gets its own rows carrying that mapping's HotelID,
            // InvCode and Rate.
            List<OtaTomasHotelIDsStruct> lshotels = (new OtaTomasHotelIDsBean(m_db)).getHotelsOnMandantid(lsdata.MandantId);

            OtaTomasMappingBean otmBean = new OtaTomasMappingBean(m_db);

            foreach (OtaTomasHotelIDsStruct outdata in lshotels)
            {
                List<OtaTomasMappingStruct> lsmapping = otmBean.getMappings(outdata.TomasID);

                foreach (OtaTomasMappingStruct otmdate in lsmapping)
                {
                    if (!bReset)
                    {
                        // Tiers run from the newest start date back: i=0 uses Preis3/AbDatum3, i=1
                        // uses Preis2/AbDatum2 and i=2 uses Preis1/AbDatum1. A start date on or
                        // before 1990-01-01 counts as unset and skips that tier.
                        for (int i = 0; i < 3; i++)
                        {
                            if (i == 0) //0 Preis3
                            {
                                if (lsdata.AbDatum3.CompareTo(new DateTime(1990, 01, 01)) <= 0) continue;
                                psdata = new OtaTomasPreiseStruct();

                                psdata.Amount = lsdata.Preis3;
                                psdata.FromDate = lsdata.AbDatum3;
                                
                                // The newest tier has no successor, so it runs to the fixed end
                                // date of 2060-01-01.
                                psdata.ToDate = new DateTime(2060, 1, 1);
                            }
                            if (i == 1)
                            {
                                if(lsdata.AbDatum2.CompareTo(new DateTime(1990, 01, 01)) <= 0) continue;
                                psdata = new OtaTomasPreiseStruct();

                                psdata.Amount = lsdata.Preis2;
                                psdata.FromDate = lsdata.AbDatum2;

                                // Tier 2 ends the day before tier 3 starts, so an AbDatum3 on the
                                // 15th gives a ToDate on the 14th. Without a tier 3 it runs to the
                                // fixed end date.
                                if (lsdata.AbDatum3.CompareTo(new DateTime(1990, 01, 01)) > 0)
                                {                                    
                                    psdata.ToDate = lsdata.AbDatum3.Subtract(new TimeSpan(1, 0, 0, 0));
                                }
                                else
                                {
                                    psdata.ToDate = new DateTime(2060, 1, 1);
                                }
                                
                            }
                            if (i == 2)
                            {
                                if (lsdata.AbDatum1.CompareTo(new DateTime(1990, 01, 01)) <= 0) continue;
                                psdata = new OtaTomasPreiseStruct();

                                psdata.Amount = lsdata.Preis1;
                                psdata.FromDate = lsdata.AbDatum1;

                                // Tier 1 is chained to tier 2 in the same way: it ends the day
                                // before AbDatum2, or runs to the fixed end date when tier 2 is
                                // unset.
                                if (lsdata.AbDatum2.CompareTo(new DateTime(1990, 01, 01)) > 0)
                                {                                    
                                    psdata.ToDate = lsdata.AbDatum2.Subtract(new TimeSpan(1, 0, 0, 0));
                                }
                                else
                                {
                                    psdata.ToDate = new DateTime(2060, 1, 1);
                                }
                            }

                            // A tier that has already ended is dropped. A tier that started in the
                            // past but is still running is clipped to start today: an open-ended
                            // tier begun last month is stored from today on.
                            if (psdata.ToDate.CompareTo(System.DateTime.Today) >= 0)
                            {
                                if(psdata.FromDate.CompareTo(System.DateTime.Today) < 0)
                                {
                                    psdata.FromDate = System.DateTime.Today;
                                }
                                
                                // Tier rows are stored as price modifiers with no condition range,
                                // with Persons and LeistungId both 0.
                                psdata.Calc = (int)OtaTomasPreiseCalcMode.PriceModifier;
                                psdata.FromCond = 0;
                                psdata.ToCond = 0;

                                psdata.HotelID = otmdate.HotelID;
                                psdata.InvCode = otmdate.InvCode;
                                psdata.MandantId = lsdata.MandantId;
                                
                                psdata.LeistungId = 0;
                                
                                psdata.Persons = 0; //ignore Persons
                                psdata.Lastchange = lsdata.Lastchange;
                                psdata.Lastchangeuserid = lsdata.LastchangeUser;
                                // The staged status keeps these rows out of getPreise2Transfer
                                // until activateInsertLogie runs.
                                psdata.Status = (int)OtaTomasPreisStatus.InAction;
                                psdata.Rate = otmdate.Rate;

                                // The OtaKonfig letters F, H, V and A pick the price type; string
                                // Equals is case-sensitive, so a lowercase letter falls through to
                                // PreisNormal.
                                if (lsdata.OtaKonfig.Equals("F"))
                                {
                                    psdata.PriceType = (int)OtaTomasPreiseType.PreisFewo;
                                }
                                else if (lsdata.OtaKonfig.Equals("H"))
                                {
                                    psdata.PriceType = (int)OtaTomasPreiseType.PreisHaus;
                                }
                                else if (lsdata.OtaKonfig.Equals("V"))
                                {
                                    psdata.PriceType = (int)OtaTomasPreiseType.PreisVermittlung;
                                }
                                else if (lsdata.OtaKonfig.Equals("A"))
                                {
                                    psdata.PriceType = (int)OtaTomasPreiseType.PreisApartmenthaus;
                                }
                                else
                                {
                                    psdata.PriceType = (int)OtaTomasPreiseType.PreisNormal;
                                }

                                // Here PreisNormal means the letter was not recognized: a warning
                                // dialog appears once for every such tier of every mapping, and
                                // that tier is not saved.
                                if (psdata.PriceType != (int)OtaTomasPreiseType.PreisNormal)
                                {
                                    bReturn = this.save(psdata);
                                }
                                else
                                {
                                    MessageBox.Show("Aufgrund eines fehlerhaften OTA-Konfigwertes können die Werte nicht übergeben werden!", "Fehler",MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    bReturn = false;
                                }
                            }
                        }
                    }    
                }
            }
            return bReturn;
        }


        /// <summary>
        /// Mirrors one price entry into this table. It skips, but reports true for, entries of more
        /// than one night, arrangements with Ota 0, and child-age entries for any person count
        /// other than one. An arrangement that cannot be loaded gives false.
        /// </summary>
        public bool save(PreisStruct newdata, int dUserId)
        {
            if (newdata.Anznaechte > 1) return true;

            OtaTomasPreiseStruct otdata = new OtaTomasPreiseStruct();
            bool bReturn = false;

            ArrangementBean arBean = new ArrangementBean(this.m_db);
            ArrangementStruct apdata = arBean.getArrangement(newdata.Arrangementid);

            if (apdata != null)
            {

                if (apdata.Ota==0) return true;

                // A child-age range on the arrangement makes this a modifier row with the age
                // bounds in FromCond and ToCond, and Persons 0. Otherwise the row is an original
                // price for newdata.Anzpers persons.
                if (apdata.KindalterVon != 0 || apdata.KindalterBis != 0)
                {
                    otdata.Calc = (int)OtaTomasPreiseCalcMode.PriceModifier;
                    otdata.PriceType = (int)OtaTomasPreiseType.PreisKindAlter;
                    otdata.FromCond = apdata.KindalterVon;
                    otdata.ToCond = apdata.KindalterBis;

                    if (newdata.Anzpers != 1)
                    {
                        return true;
                    }                
                    otdata.Persons = 0;                    
                }
                else //no child-price
                {
                    otdata.Calc = (int)OtaTomasPreiseCalcMode.OriginalPrice;
                    otdata.PriceType = (int)OtaTomasPreiseType.PreisNormal;
                    otdata.FromCond = 0;
                    otdata.ToCond = 0;
                    otdata.Persons = newdata.Anzpers;
                }
                
                otdata.ToDate = newdata.Bis;
                otdata.FromDate = newdata.Von;
                otdata.Lastchange = DateTime.Now;
                otdata.Lastchangeuserid = dUserId;
                otdata.LeistungId = newdata.Leistungid;
                otdata.MandantId = newdata.Mandantid;
                otdata.Amount = newdata.Betrag;
                otdata.Status = (int)OtaTomasPreisStatus.Released;

                // Id 0 makes save(OtaTomasPreiseStruct) insert, so the same struct can be saved
                // once per matching mapping, each time as a new row.
                otdata.Id = 0; //=Insert

                OtaTomasMappingBean otmBean = new OtaTomasMappingBean(m_db);
                List<OtaTomasMappingStruct> lsmapping = otmBean.getMappingOnLeistungid(otdata.LeistungId);
                bReturn = true;

                // With no mappings, nothing is written and the result stays true.
                if (lsmapping != null && lsmapping.Count > 0)
                {
                    foreach (OtaTomasMappingStruct otmData in lsmapping)
                    {
                        // HotelID and InvCode are overwritten for every mapping, but only mappings
                        // whose Preisgruppe equals the entry's Preisgruppeid are saved.
                        otdata.HotelID = otmData.HotelID;
                        otdata.InvCode = otmData.InvCode;
                        if (otmData.Preisgruppe == newdata.Preisgruppeid)
                        {
                            otdata.Rate = otmData.Rate;
                            // save is evaluated before the &&, so every matching mapping is still
                            // written after a failure, while any single false makes the result
                            // false.
                            bReturn = this.save(otdata) && bReturn;
                        }
                    }
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Updates when Id is positive and a row with that Id exists, and inserts otherwise. A
        /// positive Id with no row is inserted without that Id, because id is not among the written
        /// columns.
        /// </summary>
        public bool save(OtaTomasPreiseStruct newdata)
        {
            bool bReturn = false;
            myAccomodation.dbfield[] dbfields = null;
            OtaTomasPreiseStruct existingdata = null;
            myAccomodation.keytype[] keys = null;

            if (newdata.Id > 0)
            {
                existingdata = this.getPreis(newdata.Id);
                if (existingdata != null)
                {
                    // keys stays null unless the row exists, and it is used only on the update
                    // path.
                    keys = myAccomodation.Util.getKeyField("id", newdata.Id);
                }
            }

            if (existingdata != null)
            {
                // Field names and dbfields indices must stay in the same order; the insert branch
                // repeats the same list and must be kept in step.
                dbfields = myAccomodation.Util.getDbFields(16, "mandantid", "hotelid", "invcode", "rate", "fromdate", "todate"
                                                                                     , "pricetype", "fromcond", "tocond", "calc", "persons", "amount"
                                                                                     , "leistungid", "status", "lastchange", "lastchangeuserid");
                
                dbfields[0].setValue(newdata.MandantId);
                dbfields[1].setValue(newdata.HotelID);
                dbfields[2].setValue(newdata.InvCode);
                dbfields[3].setValue(newdata.Rate);
                dbfields[4].setValue(newdata.FromDate);
                dbfields[5].setValue(newdata.ToDate);
                dbfields[6].setValue(newdata.PriceType);
                dbfields[7].setValue(newdata.FromCond);
                dbfields[8].setValue(newdata.ToCond);
                dbfields[9].setValue(newdata.Calc);
                dbfields[10].setValue(newdata.Persons);
                dbfields[11].setValue(newdata.Amount);
                dbfields[12].setValue(newdata.LeistungId);
                dbfields[13].setValue(newdata.Status);
                dbfields[14].setValue(newdata.Lastchange);
                dbfields[15].setValue(newdata.Lastchangeuserid);

                bReturn = m_db.update(this.TABLENAME, dbfields, keys);
            }
            else
            {
                dbfields = myAccomodation.Util.getDbFields(16, "mandantid", "hotelid", "invcode", "rate", "fromdate", "todate"
                                                                                     , "pricetype", "fromcond", "tocond", "calc", "persons", "amount"
                                                                                     , "leistungid", "status", "lastchange", "lastchangeuserid");
                dbfields[0].setValue(newdata.MandantId);
                dbfields[1].setValue(newdata.HotelID);
                dbfields[2].setValue(newdata.InvCode);
                dbfields[3].setValue(newdata.Rate);
                dbfields[4].setValue(newdata.FromDate);
                dbfields[5].setValue(newdata.ToDate);
                dbfields[6].setValue(newdata.PriceType);
                dbfields[7].setValue(newdata.FromCond);
                dbfields[8].setValue(newdata.ToCond);
                dbfields[9].setValue(newdata.Calc);
                dbfields[10].setValue(newdata.Persons);
                dbfields[11].setValue(newdata.Amount);
                dbfields[12].setValue(newdata.LeistungId);
                dbfields[13].setValue(newdata.Status);
                dbfields[14].setValue(newdata.Lastchange);
                dbfields[15].setValue(newdata.Lastchangeuserid);

                bReturn = m_db.save(this.TABLENAME, dbfields);
            }

            return bReturn;
        }
        #endregion

        #region UPDATE
        #endregion

        #region DELETE
        /// <summary>
        /// Removes every row for the mandant and Leistung pair, whatever its status.
        /// </summary>
        public bool deleteOnMandantAndLeistungid(int mandantid, int leistungid)
        {
            return m_db.execute(string.Format("delete from {0} where mandantid={1} and leistungid={2}",TABLENAME,mandantid,leistungid));
        }

        /// <summary>
        /// Removes one row by id through deleteReal instead of setting a status flag.
        /// </summary>
        public bool delete(int Id)
        {
            return m_db.deleteReal(this.TABLENAME,"id", Id.ToString());
        }
        #endregion
        #endregion
    }
}
