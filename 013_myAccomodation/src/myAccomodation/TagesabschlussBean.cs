/*
 * Keeps daily closings per mandant in the tagesabschluss table. TagesabschlussStruct holds one
 * closing with its cash balances, revenue and change fields, and it can compute a hash over them.
 * TagesabschlussBean reads, lists, marks as deleted and saves closings. save recomputes the hash
 * right before writing it, and after an insert it copies the new id back into the struct.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class TagesabschlussStruct
    {
        private int id = 0;
        private int mandantid = 0;
        /// <summary>
        /// Date fields start at Util.getMinDate(), which getAbschluesse also treats as "no day
        /// given".
        /// </summary>
        private DateTime datum = Util.getMinDate();
        private double anfangBestandbar = 0.0;
        private DateTime anfangbestandbarDatum = Util.getMinDate();
        private double sollBestandBar = 0.0;
        private double zaehlBestandBar = 0.0;
        private double differenzBar = 0.0;
        private double entnahmeBar = 0.0;
        private double neuBestandBar = 0.0;
        private double umsatzBar = 0.0;
        private double umsatzUnBar = 0.0;
        private DateTime lastchange = Util.getMinDate();
        private int lastchangeuser = 0;
        private int status = 0;
        private string hash = "";
        private string tseseriennr = "";

        public TagesabschlussStruct()
        { 
        }

        /// <summary>
        /// Key of the row, which save sets after an insert.
        /// </summary>
        public int Id { get { return id; } set { id = value; } }

        public int MandantId { get { return mandantid; } set { mandantid = value; } }

        public DateTime Datum { get { return datum; } set { datum = value; } }

        public double AnfangBestandBar { get { return anfangBestandbar; } set { anfangBestandbar = value; } }

        public DateTime AnfangBestandBarDatum { get { return anfangbestandbarDatum; } set { anfangbestandbarDatum = value; } }

        public double SollBestandBar { get { return sollBestandBar; } set { sollBestandBar = value; } }

        public double ZaehlBestandBar { get { return zaehlBestandBar; } set { zaehlBestandBar = value; } }

        public double DifferenzBar { get { return differenzBar; } set { differenzBar = value; } }

        public double EntnahmeBar { get { return entnahmeBar; } set { entnahmeBar = value; } }

        public double NeubestandBar { get { return neuBestandBar; } set { neuBestandBar = value; } }

        public double UmsatzBar { get { return umsatzBar; } set { umsatzBar = value; } }

        public double UmsatzUnBar { get { return umsatzUnBar; } set { umsatzUnBar = value; } }

        public DateTime Lastchange { get { return lastchange; } set { lastchange = value; } }

        public int Lastchangeuser { get { return lastchangeuser; } set { lastchangeuser = value; } }

        public int Status { get { return status; } set { status = value; } }

        public string Hash { get { return hash; } set { hash = value; } }

        public string TseSerNr { get { return tseseriennr; } set { tseseriennr = value; } }

        /// <summary>
        /// Joins Id, MandantId, every date as short date plus long time in the current culture,
        /// every amount with two decimals, lastchangeuser and status into one semicolon-separated
        /// string, then hashes it with Util.getHash. Hash and TseSerNr are not part of that string.
        /// Changing the order, a format or the culture changes the result for the same values, so
        /// closings stored earlier would no longer match.
        /// </summary>
        public void generateHash()
        {
            string s = string.Format("{0};{1};{2} {3};{4:0.00};{5} {6};{7:0.00};{8:0.00};{9:0.00};{10:0.00};{11:0.00};{12:0.00};{13:0.00};{14} {15};{16};{17}",
                Id, MandantId, Datum.ToShortDateString(), Datum.ToLongTimeString(), 
                AnfangBestandBar, AnfangBestandBarDatum.ToShortDateString(), AnfangBestandBarDatum.ToLongTimeString(),
                SollBestandBar, ZaehlBestandBar, DifferenzBar, EntnahmeBar, NeubestandBar, UmsatzBar, UmsatzUnBar,
                Lastchange.ToShortDateString(), Lastchange.ToLongTimeString(), lastchangeuser, status);

            Hash = Util.getHash(s);
        }
    }

    public class TagesabschlussBean
    {
        private database m_db;

        public static string TABLENAME = "tagesabschluss";

        public TagesabschlussBean(database db)
        {
            // Works on its own database object built from db's connection string, and the
            // finalizer closes it.
            m_db = new database(db.getConnectionString());
        }

        ~TagesabschlussBean()
        {
            if (m_db != null) { m_db.Close(); }
        }

        /// <summary>
        /// Returns the latest datum for the mandant, taken from the first row of a descending sort,
        /// or Util.getMinDate() when there is none. Rows marked deleted count as well, because
        /// delete only sets status.
        /// </summary>
        public DateTime getLetztenAbschluss(int mandantid)
        {
            DateTime ret = Util.getMinDate();     
            
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select datum from " + TABLENAME + " where mandantid = " + mandantid + " order by datum desc"));
            if (fdh.check())
            {
                ret = (DateTime)fdh.get("datum");
            }

            return ret;
        }

        /// <summary>
        /// Returns null when no row has this id, which save uses to decide between an update and an
        /// insert.
        /// </summary>
        public TagesabschlussStruct getAbschluss(int id)
        {
            TagesabschlussStruct ret = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id));

            if (fdh.check())
            {
                ret = fill(fdh);
            }

            return ret;
        }

        /// <summary>
        /// Maps one full row. Every column is cast directly, so a null in any of them throws on the
        /// cast.
        /// </summary>
        private TagesabschlussStruct fill(FormDataHandler fdh)
        {
            TagesabschlussStruct s = new TagesabschlussStruct();
            s.Id = (int)fdh.get("id");
            s.MandantId = (int)fdh.get("mandantid");
            s.Datum = (DateTime)fdh.get("datum");
            s.AnfangBestandBar = (double)fdh.get("anfangBestandBar");
            s.AnfangBestandBarDatum = (DateTime)fdh.get("anfangBestandBarDatum");
            s.SollBestandBar = (double)fdh.get("sollBestandBar");
            s.ZaehlBestandBar = (double)fdh.get("zaehlBestandBar");
            s.DifferenzBar = (double)fdh.get("differenzBar");
            s.EntnahmeBar = (double)fdh.get("entnahmeBar");
            s.NeubestandBar = (double)fdh.get("neubestandBar");
            s.UmsatzBar = (double)fdh.get("umsatzBar");
            s.UmsatzUnBar = (double)fdh.get("umsatzUnBar");
            s.Lastchange = (DateTime)fdh.get("lastchange");
            s.Lastchangeuser = (int)fdh.get("lastchangeuser");
            s.Status = (int)fdh.get("status");
            s.Hash = (string)fdh.get("hash");
            s.TseSerNr = (string)fdh.get("tseseriennr");

            return s;
        }

        public List<TagesabschlussStruct> getAbschluesse(int mandantid)
        {
            // Util.getMinDate() selects every closing of the mandant.
            return getAbschluesse(mandantid, Util.getMinDate());
        }

        // dt mit minDate dann werden alle abgeschlossenen Tage zurückgegeben
        // Sonst, wenn es einen Eintrag für den Tag dt gibt wird der Tagesabschluss
        // mit den Informationen zurück gegeben (dieser kann noch nicht final sein).
        // oder es kommt eine leere Liste zurück.
        public List<TagesabschlussStruct> getAbschluesse(int mandantid, DateTime dt)
        {
            List<TagesabschlussStruct> l = new List<TagesabschlussStruct>();

            string sql = "";
            if (dt.Equals(Util.getMinDate()))
            {
                sql = string.Format("select * from {0} where mandantid = {1}", TABLENAME, mandantid);
            }
            else
            {
                // Matches one calendar day from 00:00:00 to 23:59:59, using a literal in
                // day.month.year order; the format indexes {4}, {3} and {2} stand for Day, Month
                // and Year. No status filter is applied, so closings marked deleted are returned
                // too.
                sql = string.Format("select * from {0} where mandantid = {1} and (datum >= '{4:00}.{3:00}.{2:0000} 00:00:00' and datum <= '{4:00}.{3:00}.{2:0000} 23:59:59')", TABLENAME, mandantid, dt.Year, dt.Month, dt.Day);
            }
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (fdh.check())
            {
                do 
                {
                    l.Add(fill(fdh));
                } while (fdh.next());
            }

            return l;
        }

        public bool delete(int id)
        {
            // Keeps the row and sets its status to Constants.STATUS_GELOESCHT; the stored hash is
            // left as it was.
            return (m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT)));
        }

        public bool save(TagesabschlussStruct newdata)
        {
            // Field names and dbs indexes must stay in step, and anzFields must equal the 16
            // names. id is used only as the update key.
            string[] feldnamen = { "mandantid", "datum", "anfangBestandBar", "anfangBestandBarDatum",
                            "sollBestandBar", "zaehlBestandBar", "differenzBar", "entnahmeBar", "neuBestandBar",
                            "umsatzBar", "umsatzUnBar", "lastchange", "lastchangeuser", "status", "hash", "tseseriennr" };
            int anzFields = 16;

            bool erg = false;
            dbfield[] dbs = null;

            // An Id with no stored row leads to an insert; any other Id leads to an update of all
            // 16 columns.
            TagesabschlussStruct testStruct = getAbschluss(newdata.Id);

            // On insert, the hash is computed before getLastInsertedid sets Id, so it covers the
            // Id the struct had on entry.
            newdata.generateHash();

            if (testStruct != null)
            {
                keytype[] ketp = Util.getKeyField("id", newdata.Id);
                dbs = Util.getDbFields(anzFields, feldnamen,null);
                dbs[0].setValue(newdata.MandantId);
                dbs[1].setValue(newdata.Datum);
                dbs[2].setValue(newdata.AnfangBestandBar);
                dbs[3].setValue(newdata.AnfangBestandBarDatum);
                dbs[4].setValue(newdata.SollBestandBar);
                dbs[5].setValue(newdata.ZaehlBestandBar);
                dbs[6].setValue(newdata.DifferenzBar);
                dbs[7].setValue(newdata.EntnahmeBar);
                dbs[8].setValue(newdata.NeubestandBar);
                dbs[9].setValue(newdata.UmsatzBar);
                dbs[10].setValue(newdata.UmsatzUnBar);
                dbs[11].setValue(newdata.Lastchange);
                dbs[12].setValue(newdata.Lastchangeuser);
                dbs[13].setValue(newdata.Status);
                dbs[14].setValue(newdata.Hash);
                dbs[15].setValue(newdata.TseSerNr);

                erg = m_db.update(TABLENAME, dbs, ketp); // hier alle dbs in die Tabelle speichern
            }
            else
            {
                dbs = Util.getDbFields(anzFields, feldnamen, null);
                dbs[0].setValue(newdata.MandantId);
                dbs[1].setValue(newdata.Datum);
                dbs[2].setValue(newdata.AnfangBestandBar);
                dbs[3].setValue(newdata.AnfangBestandBarDatum);
                dbs[4].setValue(newdata.SollBestandBar);
                dbs[5].setValue(newdata.ZaehlBestandBar);
                dbs[6].setValue(newdata.DifferenzBar);
                dbs[7].setValue(newdata.EntnahmeBar);
                dbs[8].setValue(newdata.NeubestandBar);
                dbs[9].setValue(newdata.UmsatzBar);
                dbs[10].setValue(newdata.UmsatzUnBar);
                dbs[11].setValue(newdata.Lastchange);
                dbs[12].setValue(newdata.Lastchangeuser);
                dbs[13].setValue(newdata.Status);
                dbs[14].setValue(newdata.Hash);
                dbs[15].setValue(newdata.TseSerNr);

                erg = m_db.save(TABLENAME, dbs); // hier alle dbs in die Tabelle speichern
                // When the insert fails, Id stays unchanged and the caller gets false.
                if (erg)
                {
                    // Copies the new id into the caller's struct, so a second save of the same
                    // object updates the row instead of inserting it again.
                    newdata.Id = m_db.getLastInsertedid();
                }
            }
            return erg;
        }

        /// <summary>
        /// Reports the last error of this bean's own database object.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
