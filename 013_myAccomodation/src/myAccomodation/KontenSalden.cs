/*
 * Holds account balances per account and client and stores them in the kontenSalden table, keyed
 * by the pair kontoid and mandantid rather than by a single id. Each balance has an opening amount
 * with its date, a running Sollbestand, change data, a status, and a hash that generateHash()
 * builds from the other fields. KontenSaldenBean reads single balances, or a range of them joined
 * with konten for the account description. It marks rows deleted through the status column and
 * upserts after looking the key pair up.
 */
using myAccomodation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class KontenSaldenStruct
    {
        private int kontoid = 0;
        private int mandantid = 0;
        private Double abestand = 0.0;
        /// <summary>
        /// Both dates start at Util.getMinDate(), so a date that was never set holds that value
        /// rather than DateTime's own default.
        /// </summary>
        private DateTime abdatum = Util.getMinDate();
        private Double sbestand = 0.0;
        private DateTime lastchange = Util.getMinDate();
        private int lastchangeuser = 0;
        private int status = 0;
        private String hash = "";
        /// <summary>
        /// Filled only by the joined list query; it is neither saved nor hashed.
        /// </summary>
        private String bezeichnung = "";

        public KontenSaldenStruct()
        {
        }

        public int KontoId { get => kontoid; set => kontoid = value; }
        public int MandantId { get => mandantid; set => mandantid = value; }
        public double Anfangsbestand { get => abestand; set => abestand = value; }
        public DateTime AnfangsbestandDatum { get => abdatum; set => abdatum = value; }
        public double Sollbestand { get => sbestand; set => sbestand = value; }
        public DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public int Lastchangeuser { get => lastchangeuser; set => lastchangeuser = value; }
        public int Status { get => status; set => status = value; }
        public string Bezeichnung { get => bezeichnung; set => bezeichnung = value; }
        public string Hash { get => hash; set => hash = value; }

        /// <summary>
        /// Joins the key, the amounts, the dates, the user and the status with semicolons and
        /// hashes the result; Bezeichnung and the previous Hash are left out. Amounts get two
        /// decimals, and dates a short date plus a long time, all in the current culture. So 12.5
        /// becomes 12.50 under an English culture and 12,50 under a German one, and a hash
        /// recomputed under another culture differs. After any listed field changes, call this
        /// again before saving.
        /// </summary>
        public void generateHash()
        {
            String s = String.Format("{0};{1};{2:0.00};{3} {4};{5:0.00};{6} {7};{8};{9}", this.KontoId, this.MandantId, this.Anfangsbestand, this.AnfangsbestandDatum.ToShortDateString(), this.AnfangsbestandDatum.ToLongTimeString(), this.Sollbestand, this.Lastchange.ToShortDateString(), this.Lastchange.ToLongTimeString(), this.Lastchangeuser, this.Status);
            this.Hash = Util.getHash(s);
        }
    }

    public class KontenSaldenBean
    {
        public static string TABLENAME = "kontenSalden";

        private database m_db = null;

        public KontenSaldenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~KontenSaldenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Looks up by both key parts and returns null when nothing matches; rows with deleted
        /// status are returned too, and Bezeichnung stays empty.
        /// </summary>
        public KontenSaldenStruct getSaldo(int kontoid, int mandantid )
        {
            KontenSaldenStruct data = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where kontoid = " + kontoid.ToString() + " and mandantid = " + mandantid.ToString()));
            if (fdh.check())
            {
                data = new KontenSaldenStruct();
                data.KontoId = (int)fdh.get("kontoid");
                data.MandantId = (int)fdh.get("mandantid");
                data.Anfangsbestand = (Double)fdh.get("abestand");
                data.AnfangsbestandDatum = (DateTime)fdh.get("abdatum");
                data.Sollbestand = (Double)fdh.get("sbestand");
                data.Lastchange = (DateTime)fdh.get("lastchange");
                data.Lastchangeuser = (int)fdh.get("lastchangeuser");
                data.Status = (int)fdh.get("status");
                data.Hash = (String)fdh.get("hash");
            }

            return data;
        }

        /// <summary>
        /// Accounts 8000 through 8999 are always included; with bMitAnzahlungen set the upper bound
        /// becomes 9000, which adds only that one id. The inner join drops balances whose kontoid
        /// has no konten row, and deleted balances are not filtered out.
        /// </summary>
        public List<KontenSaldenStruct> getZahlungskontenSalden(int mandantid, bool bMitAnzahlungen)
        {
            List<KontenSaldenStruct> retval = new List<KontenSaldenStruct>();
            KontenSaldenStruct data = null;
            String sSQLq = "";

            if (bMitAnzahlungen)
            {
                sSQLq = "select s.*,k.bezeichnung from " + TABLENAME + " s inner join konten k on s.kontoid = k.kontoid where (s.kontoid >= 8000 and s.kontoid <= 9000) and s.mandantid = " + mandantid.ToString();
            }
            else
            {
                sSQLq = "select s.*,k.bezeichnung from " + TABLENAME + " s inner join konten k on s.kontoid = k.kontoid where (s.kontoid >= 8000 and s.kontoid <= 8999) and s.mandantid = " + mandantid.ToString();
            }
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSQLq));
            if (fdh.check())
            {
                do
                {
                    data = new KontenSaldenStruct();
                    data.KontoId = (int)fdh.get("kontoid");
                    data.MandantId = (int)fdh.get("mandantid");
                    data.Anfangsbestand = (Double)fdh.get("abestand");
                    data.AnfangsbestandDatum = (DateTime)fdh.get("abdatum");
                    data.Sollbestand = (Double)fdh.get("sbestand");
                    data.Lastchange = (DateTime)fdh.get("lastchange");
                    data.Lastchangeuser = (int)fdh.get("lastchangeuser");
                    data.Status = (int)fdh.get("status");
                    data.Bezeichnung = (String)fdh.get("bezeichnung");
                    data.Hash = (String)fdh.get("hash");

                    retval.Add(data);
                }
                while (fdh.next());
            }

            return retval;
        }

        public Boolean delete(int kontoid, int mandantid)
        {
            // Does not remove the row: it sets status to Constants.STATUS_GELOESCHT for the key
            // pair, so getSaldo still finds it.
            return m_db.execute(String.Format("update " + TABLENAME + " set status={2} where kontoid = {0} and mandantid = {1}", kontoid, mandantid, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// Stores the struct as given, including its Hash, without calling generateHash(). The
        /// caller must call it first for the hash to match the fields, as
        /// KontenSaldenBuchungenBean.save does. The key pair decides between update and insert, and
        /// an update rewrites the key columns with the same values.
        /// </summary>
        public Boolean save(KontenSaldenStruct newdata)
        {
            Boolean retval = false;
            dbfield[] dbdaten = null;

            if ( getSaldo(newdata.KontoId, newdata.MandantId) != null )
            {
                // Key values are passed as text, one per key column and in the same order.
                keytype[] schluessel = Util.getKeyFields(2, new String[] { "kontoid", "mandantid" }, new String[] { String.Format("{0}", newdata.KontoId) , String.Format("{0}", newdata.MandantId) });
                dbdaten = Util.getDbFields(9, new String[] { "kontoid", "mandantid", "abestand", "abdatum", "sbestand", "lastchange", "lastchangeuser", "status", "hash" }, null );
                dbdaten[0].setValue(newdata.KontoId);
                dbdaten[1].setValue(newdata.MandantId);
                dbdaten[2].setValue(newdata.Anfangsbestand);
                dbdaten[3].setValue(newdata.AnfangsbestandDatum );
                dbdaten[4].setValue(newdata.Sollbestand);
                dbdaten[5].setValue(newdata.Lastchange);
                dbdaten[6].setValue(newdata.Lastchangeuser);
                dbdaten[7].setValue(newdata.Status);
                dbdaten[8].setValue(newdata.Hash);
                retval = m_db.update(TABLENAME, dbdaten, schluessel);
            }
            else
            {
                dbdaten = Util.getDbFields(9, new String[] { "kontoid", "mandantid", "abestand", "abdatum", "sbestand", "lastchange", "lastchangeuser", "status", "hash" }, null);
                dbdaten[0].setValue(newdata.KontoId);
                dbdaten[1].setValue(newdata.MandantId);
                dbdaten[2].setValue(newdata.Anfangsbestand);
                dbdaten[3].setValue(newdata.AnfangsbestandDatum);
                dbdaten[4].setValue(newdata.Sollbestand);
                dbdaten[5].setValue(newdata.Lastchange);
                dbdaten[6].setValue(newdata.Lastchangeuser);
                dbdaten[7].setValue(newdata.Status);
                dbdaten[8].setValue(newdata.Hash);
                retval = m_db.save(TABLENAME, dbdaten);
            }

            return retval;
        }

        public String getLastError()
        {
            return m_db.getLastError();
        }
    }
}
