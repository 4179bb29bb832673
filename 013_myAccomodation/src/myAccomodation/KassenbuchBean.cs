/*
 * Reads and writes rows of the kassbuch table and keeps account balances in step with each
 * successful payment write. Each instance opens its own database connection from the caller's
 * connection string and closes it in the finalizer. Every query of the instance runs on that
 * connection, so getLastError reports the latest failure on it. The read methods turn result rows
 * into KassenbuchStruct objects through getFDH, walking the FormDataHandler with check() and then
 * next(). save writes the payment first and, only on success, adjusts up to three account balances
 * through KontenSaldenBean, using the previously stored row to compute the changes. delete is a
 * status change sent through that same save.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Security.Cryptography;
using myAccomodation;

namespace myAccomodation
{
    public class KassenbuchBean
    {
        /// <summary>
        /// Private connection for this instance, opened in the constructor and closed only by the
        /// finalizer.
        /// </summary>
        private database m_db;
        private string TABLENAME = "kassbuch";

        /// <summary>
        /// Opens a new connection from db's connection string instead of keeping db, so closing
        /// this bean's connection leaves the caller's connection open.
        /// </summary>
        public KassenbuchBean(database db)
        {
            // clone db-connection!
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Runs on garbage collection, so the connection is released only when the collector
        /// finalizes the bean.
        /// </summary>
        ~KassenbuchBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /**
         * fetch all zahlungen, deleted ones only if requested
         */
        public List<KassenbuchStruct> getZahlungen(bool bDeleted)
        {
            List<KassenbuchStruct> liKZS = new List<KassenbuchStruct>();
            KassenbuchStruct kzs = null;
            string strSql = "";
            // With bDeleted false, rows whose status equals Constants.STATUS_GELOESCHT are left
            // out. With true, every row of the table is returned.
            if (!bDeleted)
            {
                strSql = string.Format("select * from {0} where status<>{1}",
                    TABLENAME,
                    Constants.STATUS_GELOESCHT);
            }
            else
            {
                strSql = string.Format("select * from {0}",
                            TABLENAME);

            }
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(strSql));
            // check() reports whether the result has a current row. The do-while maps that row
            // first and next() then advances, so an empty result gives an empty list, never null.
            if (fdh.check() == true)
            {
                do
                {
                    kzs = getFDH(fdh);
                    liKZS.Add(kzs);

                } while (fdh.next());
            }
            return liKZS;
        }

        /**
	     * Alle Zahlungen für eINE Rechnung
	      */
        public List<KassenbuchStruct> getZahlungen(int rechkopfid)
        {
            List<KassenbuchStruct> liKZS = new List<KassenbuchStruct>();
            KassenbuchStruct kzs = null;
            // No status filter here, so rows marked deleted are returned alongside active ones.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format(
                    "select * from {0} where rechkopfid = {1}",
                    TABLENAME,
                    rechkopfid
                    )));

            if (fdh.check() == true)
            {
                do
                {
                    kzs = getFDH(fdh);
                    liKZS.Add(kzs);

                } while (fdh.next());
            }
            return liKZS;
        }

        /**
	     * Alle Zahlungen für mehrere Rechnungen
	      */
        public List<KassenbuchStruct> getZahlungen(Hashtable htReIds)
        {
            List<KassenbuchStruct> liKZS = new List<KassenbuchStruct>();
            KassenbuchStruct kzs = null;
            string strReIds = "";
            bool bFirst = true;
            // Only the Hashtable values are used as invoice ids and the keys are ignored. Each
            // value is turned into a string, its single quotes are doubled and it is wrapped in
            // quotes, so the values 3 and 7 give '3','7'.
            foreach (DictionaryEntry de in htReIds)
            {
                if (!bFirst)
                {
                    strReIds += ",";
                }
                strReIds += string.Format("'{0}'", Convert.ToString(de.Value).Replace("'", "''"));
                bFirst = false;
            }
            Hashtable htPayIds = new Hashtable();   // wg Doppeleinträge in $TABLENAME
            // The join runs from invoice rows to the payment each one references through
            // r.kassbuchid. It keeps only payments with status 0 and invoices with a positive
            // kassbuchid, so a payment referenced by two listed invoices comes back twice.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format(
                    "select k.* from {0} k inner join rechkopf r on k.id = r.kassbuchid where k.status=0 and r.kassbuchid > 0 and r.id in ({1})",
                    TABLENAME,
                    strReIds
                    )));

            if (fdh.check() == true)
            {
                do
                {
                    kzs = getFDH(fdh);
                    // Keeps the first occurrence of each payment Id, so every payment appears once
                    // and the query's row order is kept.
                    if (!htPayIds.ContainsKey(kzs.Id))
                    {
                        liKZS.Add(kzs);
                        htPayIds.Add(kzs.Id, kzs);
                    }

                } while (fdh.next());
            }
            return liKZS;
        }

        /**
        * hole Zahlungssumme für alle Rechnungen
        */
        public double getZahlungSumme(List<RechkopfStruct> listRKS)
        {
            double dRetVal = 0;

            string strReIds = "";
            bool bFirst = true;
            // Builds the quoted id list from the Id of each RechkopfStruct, so ids 4 and 9 give
            // '4','9'.
            foreach (RechkopfStruct de in listRKS)
            {
                if (!bFirst)
                {
                    strReIds += ",";
                }
                strReIds += string.Format("'{0}'", de.Id);
                bFirst = false;
            }

            // An empty list skips the query and returns 0.
            if (strReIds.Length > 0)
            {
                dbfield[] dbFields = m_db.aSelectSQL(string.Format(
                        "select sum(bruttobetrag) as bruttosumme from {0} k inner join rechkopf r on k.id = r.kassbuchid where k.status=0 and r.id in ({1})",
                        TABLENAME,
                        strReIds
                        ));
                // SQL SUM over no matching rows gives NULL. That case, and a missing field, leave
                // the result at 0.
                if (dbFields != null && dbFields.Length > 0
                    && dbFields[0].getValue() != null
                    && dbFields[0].getValue() != DBNull.Value)
                {
                    // The value is cast to string before parsing, so it must arrive as text. It is
                    // then divided by 100, so "12345" yields 123.45. double.Parse uses the current
                    // culture.
                    dRetVal = double.Parse((string)dbFields[0].getValue()) / 100;
                }

            }
            return dRetVal;
        }

        /**
         * holt die Zahlung zur ID
         */
        public KassenbuchStruct getZahlung(int id)
        {
            // Stays null when no row has this id, so callers get null for an unknown id.
            KassenbuchStruct kzs = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(
                "select * from " + TABLENAME + " where id = " + id.ToString()
                ));

            if (fdh.check() == true)
            {
                kzs = getFDH(fdh);
            }
            return kzs;
        }

        /// <summary>
        /// Static and run on the caller's connection. It writes the given tagabschlid into every
        /// kassbuch row that still has tagabschlid 0, whatever its status, and returns execute's
        /// result. Rows that already have a non-zero value keep it.
        /// </summary>
        public static bool setTagAbschlId(database db, int tagabschlid)
        {
            return db.execute(string.Format("update kassbuch set tagabschlid={0} where tagabschlid=0",
                tagabschlid));
        }


        /// <summary>
        /// Maps the handler's current row. The first fifteen columns are cast directly, so a NULL
        /// in any of them makes the cast throw. The later columns fall back to 0, an empty string
        /// or Util.getMinDate() when they are DBNull or null.
        /// </summary>
        private KassenbuchStruct getFDH(FormDataHandler fdh)
        {
            KassenbuchStruct kzs = new KassenbuchStruct();
            kzs.Id = (int)fdh.get("id");
            kzs.MandantId = (int)fdh.get("mandantid");
            kzs.RechkopfId = (int)fdh.get("rechkopfid");
            kzs.Zahlkonto = (int)fdh.get("zahlkonto");
            kzs.Zahlbetrag = (double)fdh.get("zahlbetrag");
            kzs.Zahlkonto2 = (int)fdh.get("zahlkonto2");
            kzs.Zahlbetrag2 = (double)fdh.get("zahlbetrag2");
            kzs.Zahlkonto3 = (int)fdh.get("zahlkonto3");
            kzs.Zahlbetrag3 = (double)fdh.get("zahlbetrag3");
            kzs.Rechnungsbetrag = (double)fdh.get("rechnungsbetrag");
            kzs.Rabatt = (double)fdh.get("rabatt");
            kzs.Status = (int)fdh.get("status");
            kzs.Lastchange = (DateTime)fdh.get("lastchange");
            kzs.LastchangeUserId = (int)fdh.get("lastchangeuserid");
            kzs.Hash = (string)fdh.get("hash");
            kzs.TSETransId = (fdh.get("tsetransid") != DBNull.Value && fdh.get("tsetransid") != null ?
                (int)fdh.get("tsetransid") : 0);
            kzs.TSETransIdStorno = (fdh.get("tsetransidStorno") != DBNull.Value && fdh.get("tsetransidStorno") != null ?
                (int)fdh.get("tsetransidStorno") : 0);
            kzs.Verwendung = (fdh.get("verwendung") != DBNull.Value && fdh.get("verwendung") != null ?
                (string)fdh.get("verwendung") : "");
            kzs.TagAbschlId = (fdh.get("tagabschlid") != DBNull.Value && fdh.get("tagabschlid") != null ?
                (int)fdh.get("tagabschlid") : 0);
            kzs.DatevUebergabe = (fdh.get("datevUebergabe") != DBNull.Value && fdh.get("datevUebergabe") != null ?
                (int)fdh.get("datevUebergabe") : 0);
            kzs.DatevStornoUebergabe = (fdh.get("datevStornoUebergabe") != DBNull.Value && fdh.get("datevStornoUebergabe") != null ?
                (int)fdh.get("datevStornoUebergabe") : 0);
            kzs.Zahldatum = (fdh.get("zahldatum") != DBNull.Value && fdh.get("zahldatum") != null ?
                (DateTime)fdh.get("zahldatum") : Util.getMinDate());
            return kzs;
        }

        /// <summary>
        /// Soft delete: the row stays in the table and is marked as deleted, with the acting user
        /// and the storno transaction id.
        /// </summary>
        public bool delete(int id, int userid, int transidStorno)
        {
            // Expects an existing id. getZahlung returns null otherwise, and setting Status on
            // null then throws NullReferenceException.
            KassenbuchStruct kzs = getZahlung(id);
            kzs.Status = Constants.STATUS_GELOESCHT;
            kzs.Lastchange = DateTime.Now;
            kzs.LastchangeUserId = userid;
            kzs.TSETransIdStorno = transidStorno;
            // Saving with the stored Id takes the update path. The balance step then takes the old
            // amounts off each account that is still used.
            return save(kzs, kzs.Id);
        }

        public bool save(KassenbuchStruct newdata)
        {
            // Passes id 0, so no existing row is looked up. The payment is therefore inserted and
            // the balance step adds the full amounts.
            return save(newdata, 0);
        }

        /// <summary>
        /// Updates when id names an existing row and inserts otherwise. This includes a positive id
        /// that no row has.
        /// </summary>
        public bool save(KassenbuchStruct newdata, int id)
        {
            bool bRet = false;
            dbfield[] dbFields = null;

            KassenbuchStruct existdata = null;
            if (id > 0)
            {
                // The stored row is read before writing. Its accounts and amounts are the earlier
                // state that the balance step below compares against.
                existdata = getZahlung(id);
            }
            // Must stay before the field copies so that the hash column receives the value
            // generateHash leaves on newdata.
            newdata.generateHash();

            if (existdata != null)
            {
                keytype[] keys = Util.getKeyField("id", id);
                // The 21 column names and the 21 setValue indexes must stay in the same order:
                // index 13 is hash and index 20 is zahldatum.
                dbFields = Util.getDbFields(21,
                    new string[] { "mandantid","rechkopfid",
                "zahlkonto","zahlbetrag",
                "zahlkonto2","zahlbetrag2",
                "zahlkonto3","zahlbetrag3",
                "rechnungsbetrag","rabatt",
                "status","lastchange","lastchangeuserid",
                "hash","tsetransid","tsetransidStorno","verwendung",
                "tagabschlid","datevUebergabe","datevStornoUebergabe",
                    "zahldatum"});
                dbFields[0].setValue(newdata.MandantId);
                dbFields[1].setValue(newdata.RechkopfId);
                dbFields[2].setValue(newdata.Zahlkonto);
                dbFields[3].setValue(newdata.Zahlbetrag);
                dbFields[4].setValue(newdata.Zahlkonto2);
                dbFields[5].setValue(newdata.Zahlbetrag2);
                dbFields[6].setValue(newdata.Zahlkonto3);
                dbFields[7].setValue(newdata.Zahlbetrag3);
                dbFields[8].setValue(newdata.Rechnungsbetrag);
                dbFields[9].setValue(newdata.Rabatt);
                dbFields[10].setValue(newdata.Status);
                dbFields[11].setValue(newdata.Lastchange);
                dbFields[12].setValue(newdata.LastchangeUserId);
                dbFields[13].setValue(newdata.Hash);
                dbFields[14].setValue(newdata.TSETransId);
                dbFields[15].setValue(newdata.TSETransIdStorno);
                dbFields[16].setValue(newdata.Verwendung);
                dbFields[17].setValue(newdata.TagAbschlId);
                dbFields[18].setValue(newdata.DatevUebergabe);
                dbFields[19].setValue(newdata.DatevStornoUebergabe);
                dbFields[20].setValue(newdata.Zahldatum);
                bRet = m_db.update(TABLENAME, dbFields, keys);
            }
            else
            {
                dbFields = Util.getDbFields(21,
                    new string[] { "mandantid","rechkopfid",
                    "zahlkonto","zahlbetrag",
                    "zahlkonto2","zahlbetrag2",
                    "zahlkonto3","zahlbetrag3",
                    "rechnungsbetrag","rabatt",
                    "status","lastchange","lastchangeuserid",
                    "hash","tsetransid","tsetransidStorno","verwendung",
                    "tagabschlid","datevUebergabe","datevStornoUebergabe",
                    "zahldatum"
                    });
                dbFields[0].setValue(newdata.MandantId);
                dbFields[1].setValue(newdata.RechkopfId);
                dbFields[2].setValue(newdata.Zahlkonto);
                dbFields[3].setValue(newdata.Zahlbetrag);
                dbFields[4].setValue(newdata.Zahlkonto2);
                dbFields[5].setValue(newdata.Zahlbetrag2);
                dbFields[6].setValue(newdata.Zahlkonto3);
                dbFields[7].setValue(newdata.Zahlbetrag3);
                dbFields[8].setValue(newdata.Rechnungsbetrag);
                dbFields[9].setValue(newdata.Rabatt);
                dbFields[10].setValue(newdata.Status);
                dbFields[11].setValue(newdata.Lastchange);
                dbFields[12].setValue(newdata.LastchangeUserId);
                dbFields[13].setValue(newdata.Hash);
                dbFields[14].setValue(newdata.TSETransId);
                dbFields[15].setValue(newdata.TSETransIdStorno);
                dbFields[16].setValue(newdata.Verwendung);
                dbFields[17].setValue(newdata.TagAbschlId);
                dbFields[18].setValue(newdata.DatevUebergabe);
                dbFields[19].setValue(newdata.DatevStornoUebergabe);
                dbFields[20].setValue(newdata.Zahldatum);
                bRet = m_db.save(TABLENAME, dbFields);
                if (bRet)
                {
                    // After a successful insert, newdata.Id holds the new key, so the caller's
                    // object carries its database id.
                    newdata.Id = m_db.getLastInsertedid();
                }
            }

            // Balances change only after the payment write succeeded. Their own save results are
            // not checked and do not affect the returned value.
            if (bRet)
            {
                // Kontensalden anpassen
                KontenSaldenBean ksb = new KontenSaldenBean(m_db);
                KontenSaldenStruct kss = null;
                // Index i pairs account i with amount i for the three payment slots. An account of
                // 0 or less marks an empty slot, which the loop skips for the new state.
                int[] arKonten = { newdata.Zahlkonto, newdata.Zahlkonto2, newdata.Zahlkonto3 };
                double[] arNBetraege = { newdata.Zahlbetrag, newdata.Zahlbetrag2, newdata.Zahlbetrag3 };
                double[] arBetraege = null; ;
                int[] arAltKonten = null;
                if (existdata != null)
                {
                    arAltKonten = new int[] { existdata.Zahlkonto, existdata.Zahlkonto2, existdata.Zahlkonto3 };
                    arBetraege = new double[]{ existdata.Zahlbetrag,
                        existdata.Zahlbetrag2,
                        existdata.Zahlbetrag3};
                }
                for (int i = 0; i < arKonten.Length; i++)
                {
                    // A slot that moved to another account or was cleared gives its old amount
                    // back to the old account; the new account then gets the full new amount.
                    if (arAltKonten != null && arAltKonten[i] != arKonten[i])
                    {
                        if (arAltKonten[i] > 0)
                        {
                            kss = ksb.getSaldo(arAltKonten[i], newdata.MandantId);
                            if (kss != null)
                            {
                                kss.Sollbestand -= arBetraege[i];
                                kss.Lastchange = newdata.Lastchange;
                                kss.Lastchangeuser = newdata.LastchangeUserId;
                                kss.generateHash();
                                ksb.save(kss);
                            }
                        }
                        // Setting the old amount to 0 makes the change applied to the new account
                        // equal to the full new amount. For example, moving a slot from account 5
                        // with 30 to account 7 with 40 takes 30 off account 5 and adds 40 to
                        // account 7.
                        arBetraege[i] = 0;
                    }
                    if (arKonten[i] > 0)
                    {

                        kss = ksb.getSaldo(arKonten[i], newdata.MandantId);
                        // A missing balance row is created with a start value and Sollbestand of
                        // 0, and then receives this change.
                        if (kss == null)
                        {
                            kss = new KontenSaldenStruct();
                            kss.MandantId = newdata.MandantId;
                            kss.Anfangsbestand = 0;
                            kss.KontoId = arKonten[i];
                            kss.Status = 0;
                            kss.Sollbestand = 0;
                        }

                        if (existdata != null) // in diesem Fall ist es eine Aktualisierung
                        {
                            if (newdata.Status == Constants.STATUS_GELOESCHT)  // deleted, d.h. alten Betrag von Saldo abziehen
                            {
                                // For the same account, the old amount is taken off: 30 lowers
                                // Sollbestand by 30. If the slot moved accounts, arBetraege[i] is
                                // already 0 here and nothing more is subtracted.
                                kss.Sollbestand -= arBetraege[i];
                            }
                            else    // updated
                            {
                                // Same account, still active: only the difference is applied, so
                                // going from 30 to 45 adds 15.
                                kss.Sollbestand += arNBetraege[i] - arBetraege[i];
                            }
                        }
                        else
                        {
                            // New payment: the full amount of the slot is added.
                            kss.Sollbestand += arNBetraege[i];
                        }
                        kss.Lastchange = newdata.Lastchange;
                        kss.Lastchangeuser = newdata.LastchangeUserId;
                        kss.generateHash();
                        ksb.save(kss);
                    }

                }

            }

            return bRet;
        }

        public string getLastError()
        {
            // Reflects the most recent failure on this bean's own connection, which all of its
            // methods share.
            return m_db.getLastError();
        }



    }

}
