/*
 * Reads, groups, historizes and writes rows of the rechpos table through its own database
 * connection, built from the connection string of the one passed in. Read methods map a
 * FormDataHandler over a select into RechposStruct objects. The two compressed views merge those
 * rows by RechposStruct.Key into RechposKomprimiertStruct entries, and they split rows that
 * reference Zusatzleistungen by whether their account equals Constants.KONTO_ANZAHLUNGEN. Every
 * delete, and every save with an id above zero, first copies the current row into the history
 * table through historize. When that copy fails, nothing is written and HistorizeFailed is set to
 * true.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace myAccomodation
{
    public class RechposBean
    {
        /// <summary>
        /// Own connection, created in the constructor and closed in the finalizer; every query here
        /// and every helper bean created here uses it.
        /// </summary>
        private database m_db;
        private String TABLENAME = "rechpos";
        /// <summary>
        /// Set to true by delete and save when historizing fails; nothing in this class sets it
        /// back to false, so it stays true for later calls on the same instance.
        /// </summary>
        private bool bHistorizeFailed = false;

        public RechposBean(database db)
        {
            // Builds a separate database object from the given one's connection string rather than
            // keeping the passed instance, so the finalizer closes only this bean's own object.
            this.m_db = new database(db.getConnectionString());

        }

        /// <summary>
        /// Runs when the garbage collector finalizes the bean, so the moment the connection is
        /// closed is not deterministic.
        /// </summary>
        ~RechposBean()
        {
            if (this.m_db != null)
            {
                this.m_db.Close();

            }

        }

        public bool HistorizeFailed
        {
            get { return bHistorizeFailed; }
            set { bHistorizeFailed = value; }
        }

        /// <summary>
        /// Sets rp.bAnzahlungsposition to true when the referenced Zusatzleistung has KontoId equal
        /// to Constants.KONTO_ANZAHLUNGEN. The lookup table is chosen by the literal value of
        /// rp.Referenz, and any other Referenz gives false. When the lookup returns null, the flag
        /// keeps whatever value it had before.
        /// </summary>
        public void setAnzahlungsposition(RechposStruct rp)
        {
            if(rp.Referenz.Equals("zusatzleistungen.id"))
            {
                ZusatzleistungenBean zlb = new ZusatzleistungenBean(m_db);
                ZusatzleistungenStruct zl = zlb.getZusatzleistung(rp.Referenzid);
                if(zl!=null)
                {
                    if (zl.KontoId == Constants.KONTO_ANZAHLUNGEN)
                    {
                        rp.bAnzahlungsposition = true;
                    }
                    else
                    {
                        rp.bAnzahlungsposition = false;
                    }
                }
            }
            else if(rp.Referenz.Equals("buchungpos_zusatzleistungen.id"))
            {
                BuchungposZusatzleistungenBean bpzlb = new BuchungposZusatzleistungenBean(m_db);
                BuchungposZusatzleistungenStruct bpzl = bpzlb.getBuchungposZusatzleistung(rp.Referenzid);
                if(bpzl!=null)
                {
                    if (bpzl.KontoId == Constants.KONTO_ANZAHLUNGEN)
                    {
                        rp.bAnzahlungsposition = true;
                    }
                    else
                    {
                        rp.bAnzahlungsposition = false;
                    }
                }
            }
            else
            {
                rp.bAnzahlungsposition = false;
            }
        }

        /***
         * ermittelt einen datensatz der aktiven Tabelle
         * */
        public RechposStruct getRechpos(int id)
        {
            RechposStruct data = null;

            // Returns null when no row has this id; otherwise the row that check() finds is
            // mapped.
            FormDataHandler fhd = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fhd.check())
            {
                data = new RechposStruct(fhd);
            }

            return data;
        }

        /// <summary>
        /// Returns every row of the invoice head rechkopfid in posnr order, or an empty list when
        /// there are none.
        /// </summary>
        public List<RechposStruct> getRechpositionen(int rechkopfid)
        {
            List<RechposStruct> rpl = new List<RechposStruct>();

            RechposStruct data = null;
            FormDataHandler fhd = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where rechkopfid = " + rechkopfid.ToString() + " order by posnr"));
            if (fhd.check())
            {
                // When check() succeeds, the do-while maps the current row before calling next(),
                // and the loop ends when next() returns false.
                do
                {
                    data = new RechposStruct(fhd);
                    rpl.Add(data);
                } while (fhd.next());
            }

            return rpl;
        }

        /// <summary>
        /// Merges the invoice's rows into one entry per RechposStruct.Key and leaves out
        /// Zusatzleistungen rows booked to Constants.KONTO_ANZAHLUNGEN. Example: two rows with the
        /// same key, Menge 2 and 3 and GBrutto 20 and 30, become one entry with Menge 5, GBrutto 50
        /// and both rows in Detail.
        /// </summary>
        public SortedDictionary<int,RechposKomprimiertStruct> getRechpositionenKomprimiert(int rechkopfid)
        {
            Hashtable ht = new Hashtable();
            List<RechposStruct> rpl = getRechpositionen(rechkopfid);
            RechposKomprimiertStruct rpk = null;
            // Gives the merged entries new consecutive numbers starting at 1; because rows arrive
            // in posnr order, each entry is numbered by where its first row stands.
            int posnr = 1;

            // ausnahmebehandlung zusatzleistungen nur komplette detailauflistung, 28.05.2014
            ZusatzleistungenBean zlb = new ZusatzleistungenBean(m_db);
            BuchungposZusatzleistungenBean bpzlb = new BuchungposZusatzleistungenBean(m_db);

            foreach (RechposStruct rp in rpl)
            {

                // 28.05.2014 => Ausnahmebehandlung Zusatzleistungen
                if (rp.Referenz.Equals("zusatzleistungen.id") || rp.Referenz.Equals("buchungpos_zusatzleistungen.id"))
                {
                    // A row whose lookup returns null is not skipped and is merged like any other
                    // row.
                    if (rp.Referenz.Equals("zusatzleistungen.id"))
                    {
                        ZusatzleistungenStruct zl = zlb.getZusatzleistung(rp.Referenzid);
                        if (zl != null && zl.KontoId == Constants.KONTO_ANZAHLUNGEN)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        BuchungposZusatzleistungenStruct bpzl = bpzlb.getBuchungposZusatzleistung(rp.Referenzid);
                        if (bpzl != null && bpzl.KontoId == Constants.KONTO_ANZAHLUNGEN)
                        {
                            continue;
                        }
                    }
                }

                // Later rows of a group only add to GBrutto, Menge and Mwstbetrag, so Postext1 and
                // KontoId keep the first row's values; putVars then refreshes the vars snapshot
                // with the new sums.
                if (ht.ContainsKey(rp.Key))
                {
                    rpk = (RechposKomprimiertStruct)ht[rp.Key];
                    rpk.Detail.Add(rp);
                    rpk.GBrutto += rp.GBrutto;
                    rpk.Menge += rp.Menge;
                    rpk.Mwstbetrag += rp.Mwstbetrag;
                    rpk.putVars();
                }
                else
                {
                    rpk = new RechposKomprimiertStruct();
                    rpk.Detail.Add(rp);
                    rpk.EBrutto = rp.EBrutto;
                    rpk.GBrutto = rp.GBrutto;
                    rpk.Menge = rp.Menge;
                    rpk.Mwstbetrag = rp.Mwstbetrag;
                    rpk.Mwstsatz = rp.Mwstsatz;
                    rpk.Posart = rp.Posart;
                    // Only a new group takes a number, so the numbers are unique and have no gaps;
                    // the SortedDictionary below needs this because its Add throws on a duplicate
                    // key.
                    rpk.Posnr = posnr++;
                    rpk.Postext1 = rp.Postext1;
                    rpk.Postext2 = rp.Postext2;
                    rpk.Postext3 = rp.Postext3;
                    rpk.Rechkopfid = rp.Rechkopfid;
                    rpk.KontoId = rp.KontoId;
                    rpk.putVars();
                    ht.Add(rp.Key, rpk);
                }
            }

            // Hashtable enumeration order is unspecified, so the entries are re-sorted by their
            // new Posnr.
            SortedDictionary<int, RechposKomprimiertStruct> sdrpk = new SortedDictionary<int, RechposKomprimiertStruct>();
            foreach (DictionaryEntry de in ht)
            {
                sdrpk.Add(((RechposKomprimiertStruct)de.Value).Posnr, (RechposKomprimiertStruct)de.Value);
            }
            return sdrpk;
        }

        /// <summary>
        /// Does the same merge as getRechpositionenKomprimiert with the filter turned around. Only
        /// rows referencing zusatzleistungen.id or buchungpos_zusatzleistungen.id whose account
        /// equals Constants.KONTO_ANZAHLUNGEN are kept, numbered from 1 in their own sequence. A
        /// row whose lookup returns null also passes, so it shows up in both views.
        /// </summary>
        public SortedDictionary<int, RechposKomprimiertStruct> getAnzahlungPositionenKomprimiert(int rechkopfid)
        {
            Hashtable ht = new Hashtable();
            List<RechposStruct> rpl = getRechpositionen(rechkopfid);
            RechposKomprimiertStruct rpk = null;
            int posnr = 1;

            // ausnahmebehandlung zusatzleistungen nur komplette detailauflistung, 28.05.2014
            ZusatzleistungenBean zlb = new ZusatzleistungenBean(m_db);
            BuchungposZusatzleistungenBean bpzlb = new BuchungposZusatzleistungenBean(m_db);

            foreach (RechposStruct rp in rpl)
            {
                if (rp.Referenz.Equals("zusatzleistungen.id") || rp.Referenz.Equals("buchungpos_zusatzleistungen.id"))
                {
                    if (rp.Referenz.Equals("zusatzleistungen.id"))
                    {
                        ZusatzleistungenStruct zl = zlb.getZusatzleistung(rp.Referenzid);
                        if (zl != null && zl.KontoId != Constants.KONTO_ANZAHLUNGEN)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        BuchungposZusatzleistungenStruct bpzl = bpzlb.getBuchungposZusatzleistung(rp.Referenzid);
                        if (bpzl != null && bpzl.KontoId != Constants.KONTO_ANZAHLUNGEN)
                        {
                            continue;
                        }
                    }
                }
                else
                {
                    // Rows without a Zusatzleistung reference never enter this view.
                    continue;
                }

                if (ht.ContainsKey(rp.Key))
                {
                    rpk = (RechposKomprimiertStruct)ht[rp.Key];
                    rpk.Detail.Add(rp);
                    rpk.GBrutto += rp.GBrutto;
                    rpk.Menge += rp.Menge;
                    rpk.Mwstbetrag += rp.Mwstbetrag;
                    rpk.putVars();
                }
                else
                {
                    rpk = new RechposKomprimiertStruct();
                    rpk.Detail.Add(rp);
                    rpk.EBrutto = rp.EBrutto;
                    rpk.GBrutto = rp.GBrutto;
                    rpk.Menge = rp.Menge;
                    rpk.Mwstbetrag = rp.Mwstbetrag;
                    rpk.Mwstsatz = rp.Mwstsatz;
                    rpk.Posart = rp.Posart;
                    rpk.Posnr = posnr++;
                    rpk.Postext1 = rp.Postext1;
                    rpk.Postext2 = rp.Postext2;
                    rpk.Postext3 = rp.Postext3;
                    rpk.Rechkopfid = rp.Rechkopfid;
                    rpk.KontoId = rp.KontoId;
                    rpk.putVars();
                    ht.Add(rp.Key, rpk);
                }
            }

            SortedDictionary<int, RechposKomprimiertStruct> sdrpk = new SortedDictionary<int, RechposKomprimiertStruct>();
            foreach (DictionaryEntry de in ht)
            {
                sdrpk.Add(((RechposKomprimiertStruct)de.Value).Posnr, (RechposKomprimiertStruct)de.Value);
            }
            return sdrpk;
        }

        /// <summary>
        /// erstellt 28.05.2014 => gleicher wie getRechpositionen, hat aber zusaetzlich im Falle von Zusatzleistungen den detail-Datensatz angehaengt ohne zu komprimieren
        /// </summary>
        /// <param name="rechkopfid"></param>
        /// <returns></returns>
        public List<RechposStruct> getRechpositionenAusfuehrlich(int rechkopfid)
        {
            // Unlike getRechpositionen, drops Zusatzleistungen rows booked to
            // Constants.KONTO_ANZAHLUNGEN; all other rows stay unmerged and in posnr order.
            List<RechposStruct> rpl = new List<RechposStruct>();

            // ausnahmebehandlung zusatzleistungen nur komplette detailauflistung, 28.05.2014
            ZusatzleistungenBean zlb = new ZusatzleistungenBean(m_db);
            BuchungposZusatzleistungenBean bpzlb = new BuchungposZusatzleistungenBean(m_db);


            RechposStruct data = null;
            FormDataHandler fhd = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where rechkopfid = " + rechkopfid.ToString() + " order by posnr"));
            if (fhd.check())
            {
                do
                {
                    data = new RechposStruct(fhd);

                    // 28.05.2014 => Ausnahmebehandlung Zusatzleistungen
                    if (data.Referenz.Equals("zusatzleistungen.id"))
                    {
                        ZusatzleistungenStruct zl = zlb.getZusatzleistung(data.Referenzid);
                        if (zl != null && zl.KontoId == Constants.KONTO_ANZAHLUNGEN)
                        {
                            // Inside a do-while, continue jumps to the fhd.next() condition, so
                            // the skipped row is passed over without ending the loop.
                            continue;
                        }
                    }
                    else
                    {
                        if (data.Referenz.Equals("buchungpos_zusatzleistungen.id"))
                        {
                            BuchungposZusatzleistungenStruct bpzl = bpzlb.getBuchungposZusatzleistung(data.Referenzid);
                            if (bpzl != null && bpzl.KontoId == Constants.KONTO_ANZAHLUNGEN)
                            {
                                continue;
                            }
                        }
                    }

                    rpl.Add(data);
                } while (fhd.next());
            }

            return rpl;
        }

        public List<RechposStruct> getRechpositionenOnPreisdetailsId(int preisdetailsid)
        {
            List<RechposStruct> rpl = new List<RechposStruct>();

            RechposStruct data = null;
            // Matches rows only by the literal referenz value plus the given id; an id with no
            // rows gives an empty list.
            FormDataHandler fhd = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where referenz = 'buchungpos_preisdetails.id' and referenzid = " + preisdetailsid.ToString() + " order by posnr"));
            if (fhd.check())
            {
                do
                {
                    data = new RechposStruct(fhd);
                    rpl.Add(data);
                } while (fhd.next());
            }

            return rpl;
        }

        public List<RechposStruct> getRechpositionenOnZusatzleistungId(int zusatzleistungid)
        {
            List<RechposStruct> rpl = new List<RechposStruct>();

            RechposStruct data = null;
            // Filters on buchungpos_zusatzleistungen.id only, so rows referencing
            // zusatzleistungen.id with the same number are not returned.
            FormDataHandler fhd = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where referenz = 'buchungpos_zusatzleistungen.id' and referenzid = " + zusatzleistungid.ToString() + " order by posnr"));
            if (fhd.check())
            {
                do
                {
                    data = new RechposStruct(fhd);
                    rpl.Add(data);
                } while (fhd.next());
            }

            return rpl;
        }



        /// <summary>
        /// Deletes only after the row has been copied to the history. Returns false when
        /// historizing fails, which includes an id with no row, and also when the delete statement
        /// fails.
        /// </summary>
        public bool delete(int id, int userid)
        {
            bool bRueck = false;

            if (historize(id, userid))
            {
                bRueck = m_db.execute(String.Format("delete from " + TABLENAME + " where id = {0}", id));
            }
            else
            {
                this.HistorizeFailed = true;
            }

            return bRueck;
        }

        /// <summary>
        /// Copies the current row into a RechposHistorieStruct stamped with the current time and
        /// userid, then saves it through RechposHistorieBean. Returns false without saving when no
        /// row has this id.
        /// </summary>
        public bool historize(int id, int userid)
        {
            bool bRueck = false;

            RechposHistorieBean rpsb = new RechposHistorieBean(m_db);
            RechposStruct rs = this.getRechpos(id);
            RechposHistorieStruct news = new RechposHistorieStruct();

            if (rs != null)
            {
                news.fill(rs);
                news.Histsave = DateTime.Now;
                news.Histsaveuser = userid;
                bRueck = rpsb.save(news);
            }

            return bRueck;
        }

        public bool save(RechposStruct newdata)
        {
            // Id 0 makes the overload skip historizing and insert a new row.
            return save(newdata, 0);
        }
        /// <summary>
        /// Updates the row with this id when id &gt; 0 and the row exists; otherwise it inserts.
        /// With id &gt; 0 the row is first historized under newdata.Lastchangeuser, and on failure
        /// nothing is written, HistorizeFailed is set and false is returned. Since historize fails
        /// for an unknown id, an id &gt; 0 reaches the insert only if the row disappears between
        /// the two reads.
        /// </summary>
        public bool save(RechposStruct newdata, int id)
        {
            bool bRueck = false;
            dbfield[] _field = null;

            RechposStruct rs = null;
            if (id > 0)
            {
                if (!this.historize(id, newdata.Lastchangeuser))
                {
                    this.HistorizeFailed = true;
                    return false;
                }
                rs = getRechpos(id);
            }

            // The hash is computed before the fields are filled, so the Hash column written
            // matches the values written with it.
            newdata.generateHash();

            if (rs != null)
            {
                // Update
                keytype[] _key = Util.getKeyField("id", id);
                // Values are set by index, so index i must stay the column at position i of the
                // name array; the count 23 equals the number of names.
                _field = Util.getDbFields(23, new String[] { "rechkopfid", "posnr", "menge", "posart", "postext1", "postext2", "postext3", "ebrutto", "gbrutto", "mwstsatz", "mwstbetrag", "referenz", "referenzid", "referenz2", "referenzid2", "lastchange", "lastchangeuser", "status", "storniert", "stornogrund", "stornouser", "hash", "kontoid" }, null);
                _field[0].setValue(newdata.Rechkopfid);
                _field[1].setValue(newdata.Posnr);
                _field[2].setValue(newdata.Menge);
                _field[3].setValue(newdata.Posart);
                _field[4].setValue(newdata.Postext1);
                _field[5].setValue(newdata.Postext2);
                _field[6].setValue(newdata.Postext3);
                _field[7].setValue(newdata.EBrutto);
                _field[8].setValue(newdata.GBrutto);
                _field[9].setValue(newdata.Mwstsatz);
                _field[10].setValue(newdata.Mwstbetrag);
                _field[11].setValue(newdata.Referenz);
                _field[12].setValue(newdata.Referenzid);
                _field[13].setValue(newdata.Referenz2);
                _field[14].setValue(newdata.Referenzid2);
                _field[15].setValue(newdata.Lastchange);
                _field[16].setValue(newdata.Lastchangeuser);
                _field[17].setValue(newdata.Status);
                _field[18].setValue(newdata.Storniert);
                _field[19].setValue(newdata.Stornogrund);
                _field[20].setValue(newdata.Stornouser);
                _field[21].setValue(newdata.Hash);
                _field[22].setValue(newdata.KontoId);

                // The key uses the id parameter, not newdata.Id.
                bRueck = m_db.update(TABLENAME, _field, _key);

            }
            else
            {
                _field = Util.getDbFields(23, new String[] { "rechkopfid", "posnr", "menge", "posart", "postext1", "postext2", "postext3", "ebrutto", "gbrutto", "mwstsatz", "mwstbetrag", "referenz", "referenzid", "referenz2", "referenzid2", "lastchange", "lastchangeuser", "status", "storniert", "stornogrund", "stornouser", "hash", "kontoid" }, null);
                _field[0].setValue(newdata.Rechkopfid);
                _field[1].setValue(newdata.Posnr);
                _field[2].setValue(newdata.Menge);
                _field[3].setValue(newdata.Posart);
                _field[4].setValue(newdata.Postext1);
                _field[5].setValue(newdata.Postext2);
                _field[6].setValue(newdata.Postext3);
                _field[7].setValue(newdata.EBrutto);
                _field[8].setValue(newdata.GBrutto);
                _field[9].setValue(newdata.Mwstsatz);
                _field[10].setValue(newdata.Mwstbetrag);
                _field[11].setValue(newdata.Referenz);
                _field[12].setValue(newdata.Referenzid);
                _field[13].setValue(newdata.Referenz2);
                _field[14].setValue(newdata.Referenzid2);
                _field[15].setValue(newdata.Lastchange);
                _field[16].setValue(newdata.Lastchangeuser);
                _field[17].setValue(newdata.Status);
                _field[18].setValue(newdata.Storniert);
                _field[19].setValue(newdata.Stornogrund);
                _field[20].setValue(newdata.Stornouser);
                _field[21].setValue(newdata.Hash);
                _field[22].setValue(newdata.KontoId);

                bRueck = m_db.save(TABLENAME, _field);
                if (bRueck)
                {
                    // Only a successful insert gives newdata the generated id.
                    newdata.Id = m_db.getLastInsertedid();
                }
            }

            return bRueck;
        }

        public string getLastError()
        {
            // Reports the last error of this bean's own connection, not of the one passed to the
            // constructor.
            return m_db.getLastError();
        }
    }
}
