/*
 * Records individual postings against an account balance and keeps that balance's Sollbestand in
 * step with them. A posting is one kontenSaldenBuchungen row with its own id, an amount, a date,
 * the ids kassbuchid, buchposzusatzid and tsetransid, a status, and a hash over most of these
 * fields. Saving a posting writes the row, then loads or creates the matching KontenSaldenStruct
 * and applies the change in amount. Within this class the balance is touched only there. Deleting
 * a posting changes its status through save(), and the list query hides deleted postings.
 */
using myAccomodation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    /// <summary>
    /// Plain holder for one posting row; numeric ids start at 0 and dates at Util.getMinDate().
    /// </summary>
    public class KontenSaldenBuchungenStruct
    {
        private int id = 0;
        private int kontoid = 0;
        private int mandantid = 0;
        private DateTime datum = Util.getMinDate();
        private Double betrag = 0.0;
        private DateTime lastchange = Util.getMinDate();
        private int lastchangeuser = 0;
        private int status = 0;
        private string bemerkung = "";
        private string hash = "";
        private int kassbuchid = 0;
        private int buchposzusatzid = 0;
        private int tsetransid = 0;
        /// <summary>
        /// Filled only by getSaldoBuchungen from the joined konten row; it is neither saved nor
        /// hashed.
        /// </summary>
        private string bezeichnung = "";

        public KontenSaldenBuchungenStruct()
        {
        }

        public int Id { get => id; set => id = value; }
        public int KontoId { get => kontoid; set => kontoid = value; }
        public int MandantId { get => mandantid; set => mandantid = value; }
        public DateTime Datum { get => datum; set => datum = value; }
        public double Betrag { get => betrag; set => betrag = value; }
        public DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public int Lastchangeuser { get => lastchangeuser; set => lastchangeuser = value; }
        public int Status { get => status; set => status = value; }
        public string Bemerkung { get => bemerkung; set => bemerkung = value; }
        public string Hash { get => hash; set => hash = value; }
        public int KassbuchId { get => kassbuchid; set => kassbuchid = value; }
        public int BuchposZusatzId { get => buchposzusatzid; set => buchposzusatzid = value; }
        public int TSETransId { get => tsetransid; set => tsetransid = value; }
        public string Bezeichnung { get => bezeichnung; set => bezeichnung = value; }

        /// <summary>
        /// Hashes the id, account, client, dates, amount, user, status, kassbuchid and
        /// buchposzusatzid joined by semicolons; Bemerkung, TSETransId and Bezeichnung are not part
        /// of it. Dates and the amount use the current culture, as in
        /// KontenSaldenStruct.generateHash(). Because the id is included, the hash depends on the
        /// Id the struct holds at the moment of the call.
        /// </summary>
        public void generateHash()
        {
            String s = String.Format("{0};{1};{2};{3} {4};{5:0.00};{6} {7};{8};{9};{10};{11}", this.Id, this.KontoId, this.MandantId, this.Datum.ToShortDateString(), this.Datum.ToLongTimeString(), this.Betrag, this.Lastchange.ToShortDateString(), this.Lastchange.ToLongTimeString(), this.Lastchangeuser, this.Status, this.KassbuchId, this.BuchposZusatzId );
            this.Hash = Util.getHash(s);
        }
    }

    public class KontenSaldenBuchungenBean
    {
        public static string TABLENAME = "kontenSaldenBuchungen";

        private database m_db = null;

        /// <summary>
        /// Creates a separate connection object from the caller's connection string; the finalizer
        /// closes it.
        /// </summary>
        public KontenSaldenBuchungenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~KontenSaldenBuchungenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Returns null when no row has this id. Deleted postings are still returned, which save()
        /// needs in order to see an earlier deleted state.
        /// </summary>
        public KontenSaldenBuchungenStruct getSaldoBuchung(int id)
        {
            KontenSaldenBuchungenStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                data = new KontenSaldenBuchungenStruct();
                data.Id = (int)fdh.get("id");
                data.KontoId = (int)fdh.get("kontoid");
                data.MandantId = (int)fdh.get("mandantid");
                data.Datum = (DateTime)fdh.get("datum");
                data.Betrag = (Double)fdh.get("betrag");
                data.Lastchange = (DateTime)fdh.get("lastchange");
                data.Lastchangeuser = (int)fdh.get("lastchangeuser");
                data.Status = (int)fdh.get("status");
                data.Bemerkung = (String)fdh.get("bemerkung");
                data.Hash = (String)fdh.get("hash");
                data.KassbuchId = (int)fdh.get("kassbuchid");
                data.BuchposZusatzId = (int)fdh.get("buchposzusatzid");
                data.TSETransId = (int)fdh.get("tsetransid");
            }

            return data;
        }

        /// <summary>
        /// Reads the first row the query yields for this kassbuchid, or returns null; the status is
        /// not checked.
        /// </summary>
        public KontenSaldenBuchungenStruct getSaldoBuchungOnKassbuchid(int kassbuchid)
        {
            KontenSaldenBuchungenStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where kassbuchid = " + kassbuchid.ToString() ));
            if (fdh.check())
            {
                data = new KontenSaldenBuchungenStruct();
                data.Id = (int)fdh.get("id");
                data.KontoId = (int)fdh.get("kontoid");
                data.MandantId = (int)fdh.get("mandantid");
                data.Datum = (DateTime)fdh.get("datum");
                data.Betrag = (Double)fdh.get("betrag");
                data.Lastchange = (DateTime)fdh.get("lastchange");
                data.Lastchangeuser = (int)fdh.get("lastchangeuser");
                data.Status = (int)fdh.get("status");
                data.Bemerkung = (String)fdh.get("bemerkung");
                data.Hash = (String)fdh.get("hash");
                data.KassbuchId = (int)fdh.get("kassbuchid");
                data.BuchposZusatzId = (int)fdh.get("buchposzusatzid");
                data.TSETransId = (int)fdh.get("tsetransid");
            }

            return data;
        }

        /// <summary>
        /// Same lookup by buchposzusatzid, with the same first-row and null rules.
        /// </summary>
        public KontenSaldenBuchungenStruct getSaldoBuchungOnBuchposZusatzid(int buchposzusatzid)
        {
            KontenSaldenBuchungenStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where buchposzusatzid = " + buchposzusatzid.ToString()));
            if (fdh.check())
            {
                data = new KontenSaldenBuchungenStruct();
                data.Id = (int)fdh.get("id");
                data.KontoId = (int)fdh.get("kontoid");
                data.MandantId = (int)fdh.get("mandantid");
                data.Datum = (DateTime)fdh.get("datum");
                data.Betrag = (Double)fdh.get("betrag");
                data.Lastchange = (DateTime)fdh.get("lastchange");
                data.Lastchangeuser = (int)fdh.get("lastchangeuser");
                data.Status = (int)fdh.get("status");
                data.Bemerkung = (String)fdh.get("bemerkung");
                data.Hash = (String)fdh.get("hash");
                data.KassbuchId = (int)fdh.get("kassbuchid");
                data.BuchposZusatzId = (int)fdh.get("buchposzusatzid");
                data.TSETransId = (int)fdh.get("tsetransid");
            }

            return data;
        }

        /// <summary>
        /// Lists a client's postings that are not deleted, newest id first, with the account
        /// description from konten; the inner join leaves out postings whose kontoid has no konten
        /// row.
        /// </summary>
        public List<KontenSaldenBuchungenStruct> getSaldoBuchungen(int mandantid)
        {
            List<KontenSaldenBuchungenStruct> retval = new List<KontenSaldenBuchungenStruct>();
            KontenSaldenBuchungenStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select b.*,k.bezeichnung from " + TABLENAME + " b inner join konten k on b.kontoid=k.kontoid where b.mandantid = " + mandantid.ToString() + " and b.status <> " + Constants.STATUS_GELOESCHT.ToString() + " order by b.id desc"));
            if (fdh.check())
            {
                do
                {
                    data = new KontenSaldenBuchungenStruct();
                    data.Id = (int)fdh.get("id");
                    data.KontoId = (int)fdh.get("kontoid");
                    data.MandantId = (int)fdh.get("mandantid");
                    data.Datum = (DateTime)fdh.get("datum");
                    data.Betrag = (Double)fdh.get("betrag");
                    data.Lastchange = (DateTime)fdh.get("lastchange");
                    data.Lastchangeuser = (int)fdh.get("lastchangeuser");
                    data.Status = (int)fdh.get("status");
                    data.Bemerkung = (String)fdh.get("bemerkung");
                    data.Hash = (String)fdh.get("hash");
                    data.KassbuchId = (int)fdh.get("kassbuchid");
                    data.BuchposZusatzId = (int)fdh.get("buchposzusatzid");
                    data.TSETransId = (int)fdh.get("tsetransid");
                    data.Bezeichnung = (String)fdh.get("bezeichnung");

                    retval.Add(data);
                }
                while (fdh.next());
            }

            return retval;
        }

        /// <summary>
        /// Sets the deleted status through save(), so the balance's Sollbestand drops this
        /// posting's amount.
        /// </summary>
        public Boolean delete(int id)
        {
            KontenSaldenBuchungenStruct data = getSaldoBuchung(id);
            // With no stored posting there is no amount to take off a balance, so the status is
            // set directly and no balance is touched.
            if (data == null)
            {
                return m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
            }
            data.Status = Constants.STATUS_GELOESCHT;
            return save(data);
        }

        /// <summary>
        /// newdata.Id decides between update and insert: a row with that id is updated, otherwise a
        /// new one is inserted. For a new posting the hash is built from whatever Id the struct
        /// holds before the write.
        /// </summary>
        public Boolean save(KontenSaldenBuchungenStruct newdata)
        {
            Boolean retval = false;
            dbfield[] dbdaten = null;
            KontenSaldenBuchungenStruct olddata = getSaldoBuchung(newdata.Id);

            // The hash is computed before the field values are copied, so dbdaten[8] carries the
            // hash of exactly the values written in this call.
            newdata.generateHash();
            if (olddata != null)
            {
                keytype[] schluessel = Util.getKeyField("id", newdata.Id);
                // Twelve columns, in the order the setValue calls below fill them; id serves only
                // as the key and is not written.
                dbdaten = Util.getDbFields(12, new String[] { "kontoid", "mandantid", "datum", "betrag", "lastchange", "lastchangeuser", "status", "bemerkung", "hash", "kassbuchid", "buchposzusatzid", "tsetransid" }, null);
                dbdaten[0].setValue(newdata.KontoId);
                dbdaten[1].setValue(newdata.MandantId);
                dbdaten[2].setValue(newdata.Datum);
                dbdaten[3].setValue(newdata.Betrag);
                dbdaten[4].setValue(newdata.Lastchange);
                dbdaten[5].setValue(newdata.Lastchangeuser);
                dbdaten[6].setValue(newdata.Status);
                dbdaten[7].setValue(newdata.Bemerkung);
                dbdaten[8].setValue(newdata.Hash);
                dbdaten[9].setValue(newdata.KassbuchId);
                dbdaten[10].setValue(newdata.BuchposZusatzId);
                dbdaten[11].setValue(newdata.TSETransId);
                retval = m_db.update(TABLENAME, dbdaten, schluessel);
            }
            else
            {
                // The insert writes the same twelve columns and has no id column among them.
                dbdaten = Util.getDbFields(12, new String[] { "kontoid", "mandantid", "datum", "betrag", "lastchange", "lastchangeuser", "status", "bemerkung", "hash", "kassbuchid", "buchposzusatzid", "tsetransid" }, null);
                dbdaten[0].setValue(newdata.KontoId);
                dbdaten[1].setValue(newdata.MandantId);
                dbdaten[2].setValue(newdata.Datum);
                dbdaten[3].setValue(newdata.Betrag);
                dbdaten[4].setValue(newdata.Lastchange);
                dbdaten[5].setValue(newdata.Lastchangeuser);
                dbdaten[6].setValue(newdata.Status);
                dbdaten[7].setValue(newdata.Bemerkung);
                dbdaten[8].setValue(newdata.Hash);
                dbdaten[9].setValue(newdata.KassbuchId);
                dbdaten[10].setValue(newdata.BuchposZusatzId);
                dbdaten[11].setValue(newdata.TSETransId);
                retval = m_db.save(TABLENAME, dbdaten);
            }

            // Balances are adjusted only after the posting was written. retval reports the posting
            // write alone, and the results of the balance saves do not change it.
            if (retval)
            {
                // The balance bean builds its own connection object from this bean's connection
                // string.
                KontenSaldenBean saldbean = new KontenSaldenBean(m_db);
                KontenSaldenStruct saldostruct = saldbean.getSaldo(newdata.KontoId, newdata.MandantId);
                // The first posting on an account and client creates the balance with zero opening
                // amount and zero Sollbestand, which the amount below then raises.
                if (saldostruct == null)
                {
                    saldostruct = new KontenSaldenStruct();
                    saldostruct.MandantId = newdata.MandantId;
                    saldostruct.Anfangsbestand = 0.0;
                    saldostruct.KontoId = newdata.KontoId;
                    saldostruct.Status = 0;
                    saldostruct.Sollbestand = 0.0;
                }

                // Example: changing a posting from 50 to 80 adds 30. Saving it as deleted
                // subtracts the stored 50. A new posting adds its full amount. A posting that is
                // already deleted counts as 0.
                if (olddata != null)
                {
                    // Both amounts are zeroed for deleted status before the accounts are compared,
                    // so the move case and the same-account case use the same values.
                    Double oldbetrag = (olddata.Status == Constants.STATUS_GELOESCHT) ? 0.0 : olddata.Betrag;
                    Double newbetrag = (newdata.Status == Constants.STATUS_GELOESCHT) ? 0.0 : newdata.Betrag;
                    // When the posting moves to another account or client, its old amount leaves
                    // the old balance and its new amount joins the new one. For example, moving 50
                    // from account 100 to account 101 as 60 lowers 100 by 50 and raises 101 by 60.
                    // If the old account has no balance row, only the new side changes.
                    if (olddata.KontoId != newdata.KontoId || olddata.MandantId != newdata.MandantId)
                    {
                        KontenSaldenStruct oldsaldo = saldbean.getSaldo(olddata.KontoId, olddata.MandantId);
                        if (oldsaldo != null)
                        {
                            oldsaldo.Sollbestand = oldsaldo.Sollbestand - oldbetrag;
                            oldsaldo.Lastchange = newdata.Lastchange;
                            oldsaldo.Lastchangeuser = newdata.Lastchangeuser;
                            oldsaldo.generateHash();
                            saldbean.save(oldsaldo);
                        }
                        saldostruct.Sollbestand = saldostruct.Sollbestand + newbetrag;
                    }
                    else
                    {
                        // Only the difference is applied here; restoring a deleted posting of 50
                        // to a status other than deleted counts as 0 to 50 and raises Sollbestand
                        // by 50.
                        saldostruct.Sollbestand = saldostruct.Sollbestand + (newbetrag - oldbetrag);
                    }
                }
                else
                {
                    saldostruct.Sollbestand = saldostruct.Sollbestand + newdata.Betrag;
                }
                // The balance takes the posting's change time and user. Its hash is regenerated
                // after Sollbestand is final, so it matches the stored values.
                saldostruct.Lastchange = newdata.Lastchange;
                saldostruct.Lastchangeuser = newdata.Lastchangeuser;
                saldostruct.generateHash();
                saldbean.save(saldostruct);
            }

            return retval;
        }

        public String getLastError()
        {
            return m_db.getLastError();
        }
    }
}
