/*
 * Reads and writes the buchungpos_zusatzleistungen rows attached to a booking, and keeps the
 * linked account balance and cash book entries in step with them. Each instance opens its own
 * connection from the passed database's connection string and closes it in the finalizer, while
 * the static methods use the caller's connection. Status drives the workflow: setVerrechnet,
 * setReKopfId and setZuVerrechnen move a row between the open and invoiced states, the getters
 * filter by status, and the deleteOn helpers only set STATUS_GELOESCHT. save inserts or updates a
 * row, then creates or adjusts the matching KontenSaldenBuchungen entry and, for the deposit
 * account, a Kassenbuch entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace myAccomodation
{          
    public class BuchungposZusatzleistungenBean
    {
        /// <summary>
        /// Shared by the instance and static methods, which insert it into their SQL text.
        /// </summary>
        public static string TABLENAME = "buchungpos_zusatzleistungen";

        /// <summary>
        /// Connection owned by this instance, opened in the constructor and closed in the
        /// finalizer.
        /// </summary>
        private database                m_db;
        /// <summary>
        /// Writes error journal entries through m_db when a follow-up save inside save fails.
        /// </summary>
        private FehlerjournalBean       fehlerBean;
        private Hashtable                ht4edit = new Hashtable();

        public BuchungposZusatzleistungenBean(database db)
        {
            m_db        = new database(db.getConnectionString());
            fehlerBean  = new FehlerjournalBean(m_db);
        }

        /// <summary>
        /// Closes the instance's own connection only when the garbage collector finalizes the bean,
        /// not at a fixed point in time.
        /// </summary>
        ~BuchungposZusatzleistungenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Marks a row as invoiced only if its current status is 0. Returns false when the row is
        /// missing, has another status, or the update fails.
        /// </summary>
        public bool         setVerrechnet(int id)
        {
            bool                                bRet = false;
            string                              sql;
            dbfield[]                           dbfields;
            

            sql = string.Format("select status from {0} where id = {1}", 
                TABLENAME, id);
            dbfields = m_db.aSelectSQL(sql);
            if (dbfields != null && dbfields.Length != 0)
            {
                if ((int)dbfields[0].getValue() == 0)
                {
                    bRet = m_db.execute(string.Format("update {0} set status={2} where id = {1}", 
                        TABLENAME, id, Constants.STATUS_VERRECHNET));

                }
            }

            return bRet;
        }

        /// <summary>
        /// Reverses an invoicing: only a row with status 2 goes back to STATUS_GUELTIG, and its
        /// rekopfid is cleared to 0.
        /// </summary>
        public bool setZuVerrechnen(int id)
        {
            bool                                bRet = false;
            string                              sql;
            dbfield[]                           dbfields;

            sql = string.Format("select status from {0} where id = {1}",
                TABLENAME, id);
            dbfields = m_db.aSelectSQL(sql);
            if (dbfields != null && dbfields.Length != 0)
            {
                if ((int)dbfields[0].getValue() == 2)
                {
                    bRet = m_db.execute(string.Format("update {0} set status={2}, rekopfid=0 where id = {1}", 
                        TABLENAME, id, Constants.STATUS_GUELTIG));
                }
            }

            return bRet;
        }

        /// <summary>
        /// Unlike setVerrechnet, this writes without checking the current status, giving the row
        /// the given rekopfid and status 2.
        /// </summary>
        public bool         setReKopfId(int id, int rekopfid)
        {
            return m_db.execute(string.Format("update {0} set rekopfid = {2}, status=2 where id = {1}",
                    TABLENAME, id, rekopfid));
        }


        /// <summary>
        /// Returns null when no row has this id; save relies on this to choose between update and
        /// insert.
        /// </summary>
        public BuchungposZusatzleistungenStruct getBuchungposZusatzleistung(int id)
        {
            BuchungposZusatzleistungenStruct bz = null;

            FormDataHandler fHandler = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id));
            if (fHandler.check())
            {
                bz = new BuchungposZusatzleistungenStruct(fHandler);
            }

            return bz;
        }

        /// <summary>
        /// Shorthand for the full query without the rechpos joins.
        /// </summary>
        public List<BuchungposZusatzleistungenStruct> getBuchungposZusatzleistungenFromBuchungid(int buchungid, bool bNurStatus0)
        {
            return getBuchungposZusatzleistungenFromBuchungid(buchungid, bNurStatus0, false, false);
        }

        /// <summary>
        /// True when the booking already holds a row on account KONTO_KURTAXE for this
        /// leistungseinheitid with status STATUS_GUELTIG or STATUS_VERRECHNET.
        /// </summary>
        public bool         hasKurtaxeAsZL(int buchungid, int leistungseinheitid)
        {
            bool                                bRet = false;
            string                              sWhere;

            sWhere = "b.status = " + Constants.STATUS_GUELTIG + " or b.status = " + Constants.STATUS_VERRECHNET;

            // The parentheses keep the or inside them, so the buchungid and account conditions
            // apply to both statuses.
            string sql = "select * from " + TABLENAME + " b where (" + sWhere + ") and b.buchungid = " + buchungid + " and b.kontoid=" + Constants.KONTO_KURTAXE + " and b.leistungseinheitid = " + leistungseinheitid;
            dbfield[] df = m_db.aSelectSQL(sql);
            if (df != null && df.Length != 0) bRet = true;

            return bRet;
        }
        
        /// <summary>
        /// bNurStatus0 limits the result to STATUS_GUELTIG rows; otherwise STATUS_VERRECHNET rows
        /// are included. bCheckRechpos keeps only rows referenced by a rechpos with status
        /// STATUS_GUELTIG or STATUS_BEZAHLT. bCheckKassbuchid applies only together with
        /// bCheckRechpos and also requires that rechpos's rechkopf to have kassbuchid &gt; 0 and
        /// status STATUS_GUELTIG or STATUS_BEZAHLT. Rows are ordered by kontoid, and the list is
        /// empty when nothing matches.
        /// </summary>
        public List<BuchungposZusatzleistungenStruct> getBuchungposZusatzleistungenFromBuchungid(int buchungid, bool bNurStatus0, bool bCheckRechpos, bool bCheckKassbuchid)
        {
            List<BuchungposZusatzleistungenStruct>  vBPZLs = new List<BuchungposZusatzleistungenStruct>();
            string                                  sWhere;

            if (bNurStatus0)
            {
                sWhere = "b.status = " + Constants.STATUS_GUELTIG;
            }
            else
            {
                sWhere = "b.status = " + Constants.STATUS_GUELTIG + " or b.status = " + Constants.STATUS_VERRECHNET;
            }

            string sql = "";
            if (!bCheckRechpos)
            {
                // alle Einträge
                sql = "select * from " + TABLENAME + " b where (" + sWhere + ") and b.buchungid = " +
                    buchungid + " order by b.kontoid";
            }
            else
            {
                if (!bCheckKassbuchid)
                {
                    // The join matches rechpos.referenzid to this table's id, limited to rechpos
                    // rows whose referenz column holds 'buchungpos_zusatzleistungen.id'.
                    sql = string.Format("select * from {0} b inner join (select referenzid from rechpos where referenz='buchungpos_zusatzleistungen.id' and (status={1} or status={2}))  r on b.id = r.referenzid" +
                        " where ({3}) and b.buchungid = {4} order by b.kontoid", TABLENAME, Constants.STATUS_GUELTIG, Constants.STATUS_BEZAHLT,
                        sWhere, buchungid);
                }
                else
                {
                    sql = string.Format("select * from {0} b inner join (select rp.referenzid from rechpos rp inner join rechkopf rk on rp.rechkopfid=rk.id where rk.kassbuchid>0 and (rk.status={1} or rk.status={2}) and rp.referenz='buchungpos_zusatzleistungen.id' and (rp.status={1} or rp.status={2}))  r on b.id = r.referenzid" +
                        " where ({3}) and b.buchungid = {4} order by b.kontoid", TABLENAME, Constants.STATUS_GUELTIG, Constants.STATUS_BEZAHLT,
                        sWhere, buchungid);
                }
            }
                
            FormDataHandler fHandler = new FormDataHandler(m_db.dtrSelectSQL(sql));
            // The first row is read after check() succeeds, and each further row after next()
            // returns true.
            if (fHandler.check())
            {
                do
                {
                    vBPZLs.Add(new BuchungposZusatzleistungenStruct(fHandler));
                }
                while (fHandler.next());
            }

            return vBPZLs;
        }

        /// <summary>
        /// Returns the STATUS_VERRECHNET rows tied to the given rekopfid, or an empty list when
        /// there are none.
        /// </summary>
        public List<BuchungposZusatzleistungenStruct> getBuchungposZusatzleistungFromRekopfid(int rekopfid)
        {
            List<BuchungposZusatzleistungenStruct> vBPZLs = new List<BuchungposZusatzleistungenStruct>();

            string sql = string.Format("select * from {0} where status={1} and rekopfid = {2}",
                TABLENAME, Constants.STATUS_VERRECHNET, rekopfid);
            
            FormDataHandler fHandler = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (fHandler.check())
            {
                do
                {
                    vBPZLs.Add(new BuchungposZusatzleistungenStruct(fHandler));
                }
                while (fHandler.next());
            }

            return vBPZLs;
        }

        /// <summary>
        /// Removes the row physically, unlike the deleteOn helpers. save uses it to drop a fresh
        /// insert whose deposit cash book entry failed.
        /// </summary>
        public bool delete(int id)
        {
            return m_db.execute(string.Format("delete from " + TABLENAME + " where id = {0}", id));
        }

        /// <summary>
        /// Soft delete: every row of the booking, whatever its status, gets STATUS_GELOESCHT, the
        /// user id, and a lastchange text built from the current culture's short date and long
        /// time.
        /// </summary>
        public static bool deleteOnBuchungid(database db, int buchungid, int dUserId)
        {
            return db.execute(string.Format("update {0} set status={5}, lastchange='{1} {2}', lastchangeuser={3} where buchungid = {4}",
                 TABLENAME, 
                 DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), dUserId, buchungid, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// Same soft delete as deleteOnBuchungid, but selected by belegungid.
        /// </summary>
        public static bool deleteOnBelegungid(database db, int belegungid, int dUserId)
        {
            return db.execute(string.Format("update {0} set status={5}, lastchange='{1} {2}', lastchangeuser={3} where belegungid = {4}",
                 TABLENAME, 
                 DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), dUserId, belegungid, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// True when the row exists with status STATUS_VERRECHNET, checked by a count over the
        /// caller's connection.
        /// </summary>
        public static bool isAbgerechnet(database db, int id)
        {
            string                          sql;
            dbfield[]                       dbfields;

            sql             = string.Format("select count(*) as cnt from {0} where id = {1} and status = {2}",
                TABLENAME, id, Constants.STATUS_VERRECHNET);
            dbfields        = db.aSelectSQL(sql);
            if ( dbfields != null && dbfields.Length != 0)
            {
                if ((int)dbfields[0].getValue() > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Passing id 0 always takes the insert branch.
        /// </summary>
        public bool save(BuchungposZusatzleistungenStruct newdata, int mandantid)
        {
            return save(newdata, 0, mandantid);
        }

        /// <summary>
        /// Updates when id &gt; 0 and the row exists; otherwise inserts, so an unknown id also
        /// produces a new row with a fresh id. Returns the result of the main insert or update.
        /// Failed balance or cash book saves are only written to the error journal, except that on
        /// insert a failed deposit cash book entry removes the new row and returns false.
        /// </summary>
        public bool save(BuchungposZusatzleistungenStruct newdata, int id, int mandantid)
        {
            bool                                    bRet = false;
            dbfield[]                               dbfields = null;
            BuchungposZusatzleistungenStruct        exdata;

            exdata  = null;
            if (id > 0)
            {
                exdata = getBuchungposZusatzleistung(id);
            }    
     
            if (exdata != null)
            {
                // update
                keytype[] updatekeys = Util.getKeyField("id", id);
                // The 19 column names and the setValue indexes below must stay in the same order;
                // the insert branch uses the same list.
                dbfields    = Util.getDbFields(19, new string[] { "buchungid", "von", "bis", "leistungseinheitid", "zusatzleistungid", "beschreibung1", "beschreibung2", "preiseinheitid", "kontoid", "anzahl", "epreis", "gpreis", "manuellerpreis", "lastchange", "lastchangeuser", 
                    "status", "rekopfid", "deliverynoteid", "belegungid" }, null);              
                dbfields[0].setValue(newdata.Buchungid);
                dbfields[1].setValue(newdata.Von);
                dbfields[2].setValue(newdata.Bis);
                dbfields[3].setValue(newdata.LeistungseinheitId);
                dbfields[4].setValue(newdata.ZusatzleistungId);
                dbfields[5].setValue(newdata.Beschreibung1);
                dbfields[6].setValue(newdata.Beschreibung2);
                dbfields[7].setValue(newdata.PreiseinheitId);
                dbfields[8].setValue(newdata.KontoId);
                dbfields[9].setValue(newdata.Anzahl);
                dbfields[10].setValue(newdata.EPreis);
                dbfields[11].setValue(newdata.GPreis);
                dbfields[12].setValue(newdata.ManuellerPreis);
                dbfields[13].setValue(newdata.Lastchange);
                dbfields[14].setValue(newdata.Lastchangeuser);
                dbfields[15].setValue(newdata.Status);
                dbfields[16].setValue(newdata.RechKopfId);
                dbfields[17].setValue(newdata.DeliveryNoteId);
                dbfields[18].setValue(newdata.BelegungId);
                bRet = m_db.update(TABLENAME, dbfields, updatekeys);

                if (bRet)
                {
                    KontenSaldenBuchungenBean saldoBean     = new KontenSaldenBuchungenBean(m_db);
                    // Only rows that received a balance entry on insert are adjusted here; without
                    // one, neither the balance nor the cash book is touched.
                    KontenSaldenBuchungenStruct saldoStruct = saldoBean.getSaldoBuchungOnBuchposZusatzid(id);
                    if (saldoStruct != null)
                    {
                        // For a deposit the balance amount is the negated total: GPreis 50 gives -50;
                        // other accounts keep +50, as on insert.
                        saldoStruct.Betrag          = saldoStruct.KontoId == Constants.KONTO_ANZAHLUNGEN ? newdata.GPreis * -1 : newdata.GPreis;
                        saldoStruct.Datum           = newdata.Lastchange;
                        saldoStruct.Bemerkung       = newdata.Beschreibung1;
                        saldoStruct.Lastchange      = newdata.Lastchange;
                        saldoStruct.Lastchangeuser  = newdata.Lastchangeuser;
                        saldoStruct.Status          = newdata.Status;
                        // A failed save is logged in the error journal and does not change bRet.
                        if (!saldoBean.save(saldoStruct))
                        {
                            // wir speichern den evt. feherjournaleintrag mal auf gut gluck
                            string fehler = string.Format("Fehler beim Speichern des KontenSaldoBuchung mit id {0} bei Änderung einer Zusatzleistung in der Buchungspostion {1}, Meldung: {2}",
                                saldoStruct.Id, id, saldoBean.getLastError());
                            fehlerBean.save(new FehlerjournalStruct(saldoStruct.MandantId, "BuchungposZusatzleistungBean", "Kritisch", fehler, saldoStruct.Lastchangeuser));
                        }

                        KassenbuchBean      kassbuchBean    = new KassenbuchBean(m_db);
                        // The cash book entry is found through the KassbuchId stored in the
                        // balance entry.
                        KassenbuchStruct    kassbuchStruct  = kassbuchBean.getZahlung(saldoStruct.KassbuchId);
                        if (kassbuchStruct != null)
                        {
                            kassbuchStruct.Lastchange       = newdata.Lastchange;
                            kassbuchStruct.LastchangeUserId = newdata.Lastchangeuser;
                            // Unlike the balance amount above, both cash book amounts are negated
                            // without checking the account.
                            kassbuchStruct.Zahlbetrag       = newdata.GPreis * -1;
                            kassbuchStruct.Rechnungsbetrag  = newdata.GPreis * -1;
                            kassbuchStruct.Status           = newdata.Status;
                            if (!kassbuchBean.save(kassbuchStruct, kassbuchStruct.Id))
                            {
                                // wir speichern den evt. feherjournaleintrag mal auf gut gluck
                                string fehler = string.Format("Fehler beim Speichern des Kassenbucheintrages mit id {0} bei Änderung einer Zusatzleistung in der Buchungspostion {1}, Meldung: {2}", 
                                    kassbuchStruct.Id, id, kassbuchBean.getLastError());
                                fehlerBean.save(new FehlerjournalStruct(saldoStruct.MandantId, "BuchungposZusatzleistungBean", "Kritisch", fehler, saldoStruct.Lastchangeuser));
                            }
                        }
                    }                    
                }
            }
            else
            {
                // insert
                dbfields    = Util.getDbFields(19, new string[] { "buchungid",
                                                                "von",
                                                                "bis",
                                                                "leistungseinheitid",
                                                                "zusatzleistungid",
                                                                "beschreibung1",
                                                                "beschreibung2", 
                                                                "preiseinheitid", 
                                                                "kontoid",
                                                                "anzahl",
                                                                "epreis",
                                                                "gpreis",
                                                                "manuellerpreis",
                                                                "lastchange",
                                                                "lastchangeuser",
                                                                "status",
                                                                "rekopfid",
                                                                "deliverynoteid",
                                                                "belegungid"}, null);
                                                                
                dbfields[0].setValue(newdata.Buchungid);
                dbfields[1].setValue(newdata.Von);
                dbfields[2].setValue(newdata.Bis);
                dbfields[3].setValue(newdata.LeistungseinheitId);
                dbfields[4].setValue(newdata.ZusatzleistungId);
                dbfields[5].setValue(newdata.Beschreibung1);
                dbfields[6].setValue(newdata.Beschreibung2);
                dbfields[7].setValue(newdata.PreiseinheitId);
                dbfields[8].setValue(newdata.KontoId);
                dbfields[9].setValue(newdata.Anzahl);
                dbfields[10].setValue(newdata.EPreis);
                dbfields[11].setValue(newdata.GPreis);
                dbfields[12].setValue(newdata.ManuellerPreis);
                dbfields[13].setValue(newdata.Lastchange);
                dbfields[14].setValue(newdata.Lastchangeuser);
                dbfields[15].setValue(newdata.Status);
                dbfields[16].setValue(newdata.RechKopfId);
                dbfields[17].setValue(newdata.DeliveryNoteId);
                dbfields[18].setValue(newdata.BelegungId);
                bRet = m_db.save(TABLENAME, dbfields);

                if (bRet)
                {
                    // hole die id des inserts
                    newdata.Id = m_db.getLastInsertedid();

                    // bei anzahlungen muss ein eintrag im kassbuch eingestellt werden
                    int         iKassbuchId = 0;
                    // The id fetched above has been written back into newdata, so the caller sees
                    // it and the entries below can reference it. Deposits need their cash book
                    // entry first, because the balance entry stores its id.
                    if (newdata.KontoId == Constants.KONTO_ANZAHLUNGEN)
                    {
                        KassenbuchBean kassbuchBean = new KassenbuchBean(m_db);
                        KassenbuchStruct ks         = new KassenbuchStruct();
                        ks.Id                       = 0;
                        ks.Lastchange               = newdata.Lastchange;
                        ks.LastchangeUserId         = newdata.Lastchangeuser;
                        ks.MandantId                = mandantid;
                        ks.Rabatt                   = 0;
                        ks.Verwendung               = string.Format("Anzahlung Buchung Id {0} ({1}-{2})", newdata.Buchungid, newdata.Von.ToShortDateString(), newdata.Bis.ToShortDateString());
                        // Only the first payment slot is used; its account comes from
                        // newdata.dSelectedZahlungskonto4Anzahlung.
                        ks.Zahlkonto                = newdata.dSelectedZahlungskonto4Anzahlung;
                        ks.Zahlbetrag               = newdata.GPreis * -1;
                        ks.Zahlkonto2               = 0;
                        ks.Zahlkonto3               = 0;
                        ks.Zahlbetrag2              = 0;
                        ks.Zahlbetrag3              = 0;
                        ks.Rechnungsbetrag          = newdata.GPreis * -1;

                        if (kassbuchBean.save(ks))
                        {
                            // ks.Id is read after the save and stored in the balance entry.
                            iKassbuchId = ks.Id;
                        }
                        else
                        {
                            string fehler = string.Format("Fehler beim Speichern des Kassenbucheintrages bei Neuerstellung einer Zusatzleistung in der Buchungspostion {0}, Meldung: {1}", 
                                newdata.Id, kassbuchBean.getLastError());
                            fehlerBean.save(new FehlerjournalStruct(ks.MandantId, "BuchungposZusatzleistungBean", "Kritisch", fehler, ks.LastchangeUserId));
                            // -1 marks the failure for the rollback below; 0 means no cash book
                            // entry was needed.
                            iKassbuchId = -1;
                        }
                    }

                    // jetzt einen eintrag in KontenSaldenBuchungen einstelen
                    if (iKassbuchId == -1)
                    {
                        // Rollback: the row just inserted is hard-deleted so no deposit remains
                        // without its cash book entry, and save returns false.
                        delete(newdata.Id);
                        bRet = false;
                    }
                    else
                    {
                        KontenSaldenBuchungenBean kontenSaldenBuchungenBean = new KontenSaldenBuchungenBean(m_db);
                        KontenSaldenBuchungenStruct kontenSaldenBuchungenStruct = new KontenSaldenBuchungenStruct();
                        kontenSaldenBuchungenStruct.Id                  = 0;
                        kontenSaldenBuchungenStruct.KontoId             = newdata.KontoId;
                        kontenSaldenBuchungenStruct.Lastchange          = newdata.Lastchange;
                        kontenSaldenBuchungenStruct.Lastchangeuser      = newdata.Lastchangeuser;
                        // New balance entries always start with status 0, not with newdata.Status.
                        kontenSaldenBuchungenStruct.Status              = 0;
                        kontenSaldenBuchungenStruct.MandantId           = mandantid;
                        // Stays 0 for every account other than KONTO_ANZAHLUNGEN.
                        kontenSaldenBuchungenStruct.KassbuchId          = iKassbuchId;
                        kontenSaldenBuchungenStruct.BuchposZusatzId     = newdata.Id;
                        kontenSaldenBuchungenStruct.Bemerkung           = newdata.Beschreibung1;
                        // Example: GPreis 80 on the deposit account gives Betrag -80, linked to a
                        // cash book entry of -80. On any other account Betrag is 80 and KassbuchId
                        // stays 0.
                        if (kontenSaldenBuchungenStruct.KontoId == Constants.KONTO_ANZAHLUNGEN)
                        {
                            // bei anzahlungen muss der betrag minus gerechnet weden
                            kontenSaldenBuchungenStruct.Betrag = newdata.GPreis * -1;
                        }
                        else
                        {
                            kontenSaldenBuchungenStruct.Betrag = newdata.GPreis;
                        }
                        kontenSaldenBuchungenStruct.Datum               = newdata.Lastchange;

                        // A failure is only logged; the inserted row stays and bRet remains true.
                        if (!kontenSaldenBuchungenBean.save(kontenSaldenBuchungenStruct))
                        {
                            // wir speichern den evt. feherjournaleintrag mal auf gut gluck
                            string fehler = string.Format("Fehler beim Speichern einer KontenSaldoBuchung bei Neuerstellung einer Zusatzleistung in der Buchungspostion {0}, Meldung: {1}", 
                                newdata.Id, kontenSaldenBuchungenBean.getLastError());
                            fehlerBean.save(new FehlerjournalStruct(kontenSaldenBuchungenStruct.MandantId, "BuchungposZusatzleistungBean", "Kritisch", fehler, kontenSaldenBuchungenStruct.Lastchangeuser));
                        }                    
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Returns the error text of this bean's own connection, not of the connection passed to
        /// the constructor.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
        
    }
}
