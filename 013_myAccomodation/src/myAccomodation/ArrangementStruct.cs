/*
 * Holds one row of the arrangements table in ArrangementStruct and reads and writes such rows
 * through ArrangementBean. Every bean query builds SQL text, runs it on the bean's own database
 * instance and turns rows into structs through getStruct, so the read mapping of columns to
 * properties lives in one place. Single-arrangement lookups return an empty struct with Id 0
 * instead of null when nothing matches, and save relies on that Id to choose between update and
 * insert. The FV-Abgabe methods pick one of three rate tiers for each day, each tier valid up to
 * its own end date, and count the days spent on each rate across a date range.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

namespace myAccomodation
{
    public class ArrangementStruct
    {
        private int             id;
        private int             mandantid;
        private string          kurzform = "";
        private string          langform = "";
        private double          fvabgabe;
        /// <summary>
        /// End of the first FV-Abgabe tier. Util.getMinDate() here means the tier has no end, and
        /// getFVAbgabe then applies it to every day; fvabgabe2Bis and fvabgabe3Bis follow the same
        /// rule for their tiers.
        /// </summary>
        private DateTime        fvabgabeBis = Util.getMinDate();
        private double          fvabgabe2;
        private DateTime        fvabgabe2Bis = Util.getMinDate();
        private double          fvabgabe3;
        private DateTime        fvabgabe3Bis = Util.getMinDate();
        /// <summary>
        /// ArrangementBean.isErwachsen compares this against the literal "erwachsen".
        /// </summary>
        private string          altersbewertung = "";
        private string          selberpreiswie = "";
        /// <summary>
        /// Starts at DateTime.MinValue, unlike the tier end dates, which start at
        /// Util.getMinDate(); getStruct also falls back to DateTime.MinValue when the column is
        /// null.
        /// </summary>
        private DateTime        lastchange = DateTime.MinValue;
        private int             lastchangeuser;
        private int             status;
        /// <summary>
        /// getStd and getStdLeistung select only rows where this is 1.
        /// </summary>
        private int             standard;
        /// <summary>
        /// The bean splits arrangements on kontoid 3000: getList, getListOnOTA and getStd exclude
        /// it, getListLeistung and getStdLeistung select only it, and the other lookups ignore this
        /// column.
        /// </summary>
        private int             kontoid;
        /// <summary>
        /// Together with kindalterBis this forms the inclusive age range matched by
        /// getArrangementOnAge; getFirstKind skips rows whose kindalterBis is 0.
        /// </summary>
        private int             kindalterVon;
        private int             kindalterBis;
        /// <summary>
        /// getListOnOTA selects only rows where this is 1.
        /// </summary>
        private int             ota;
        // ----------
        public ArrangementStruct()
        {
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
        public int MandantId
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
        public string Kurzform
        {
            get
            {
                return kurzform;
            }
            set
            {
                kurzform = value;
            }
        }
        public string Langform
        {
            get
            {
                return langform;
            }
            set
            {
                langform = value;
            }
        }
        public double FVAbgabe
        {
            get
            {
                return fvabgabe;
            }
            set
            {
                fvabgabe = value;
            }
        }
        public DateTime FVAbgabeBis
        {
            get
            {
                return fvabgabeBis;
            }
            set
            {
                fvabgabeBis = value;
            }
        }
        public double FVAbgabe2
        {
            get
            {
                return fvabgabe2;
            }
            set
            {
                fvabgabe2 = value;
            }
        }
        public DateTime FVAbgabe2Bis
        {
            get
            {
                return fvabgabe2Bis;
            }
            set
            {
                fvabgabe2Bis = value;
            }
        }
        public double FVAbgabe3
        {
            get
            {
                return fvabgabe3;
            }
            set
            {
                fvabgabe3 = value;
            }
        }
        public DateTime FVAbgabe3Bis
        {
            get
            {
                return fvabgabe3Bis;
            }
            set
            {
                fvabgabe3Bis = value;
            }
        }
        public string Altersbewertung
        {
            get
            {
                return altersbewertung;
            }
            set
            {
                altersbewertung = value;
            }
        }
        public string SelberPreisWie
        {
            get
            {
                return selberpreiswie;
            }
            set
            {
                selberpreiswie = value;
            }
        }
        public DateTime Lastchange
        {
            get
            {
                return lastchange;
            }
            set
            {
                lastchange = value;
            }
        }
        public int LastchangeUser
        {
            get
            {
                return lastchangeuser;
            }
            set
            {
                lastchangeuser = value;
            }
        }
        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
        public int Standard
        {
            get
            {
                return standard;
            }
            set
            {
                standard = value;
            }
        }
        public int KontoId
        {
            get
            {
                return kontoid;
            }
            set
            {
                kontoid = value;
            }
        }
        public int KindalterVon
        {
            get
            {
                return kindalterVon;
            }
            set
            {
                kindalterVon = value;
            }
        }
        public int KindalterBis
        {
            get
            {
                return kindalterBis;
            }
            set
            {
                kindalterBis = value;
            }
        }
        public int Ota
        {
            get
            {
                return ota;
            }
            set
            {
                ota = value;
            }
        }

    }
    /// <summary>
    /// Data access for the arrangements table. It keeps its own database instance, built from the
    /// caller's connection string, and closes it in the finalizer.
    /// </summary>
    public class ArrangementBean
    {
        database            m_db;
        string TABLENAME = "arrangements";
        public ArrangementBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }
        ~ArrangementBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        // -------------------------------------------------------
        private static string escape(string sValue)
        {
            // Doubles backslashes and single quotes so kurzform can be placed inside the quoted
            // literal in getArrangementOnKuerzel; null becomes an empty string.
            return (sValue == null) ? "" : sValue.Replace("\\", "\\\\").Replace("'", "''");
        }
        // -------------------------------------------------------
        public bool isErwachsen(int id)
        {
            bool erg = false ;
            // getArrangement never returns null, so an unknown id yields the empty struct whose
            // Altersbewertung is "" and the result is false. The comparison is case-sensitive.
            if (getArrangement(id).Altersbewertung.Equals("erwachsen"))
            {
                erg = true;
            }
            return erg;
        }
        // -------------------------------------------------------
        public Hashtable getFVAbgabe(int dArrId, DateTime dtV, DateTime dtB)
        {
            Hashtable hFVAb = new Hashtable();
            // Stepping back one day makes dtB itself lie after the last day passed to
            // Util.EachDay, so the end date of the range gets no rate.
            DateTime dtBis = Util.cloneDate(dtB).Subtract(new TimeSpan(1, 0, 0, 0));
            // Each day's rate becomes a key and its value counts the days on that rate. Example:
            // tier 1 at 2.0 ending on the 2nd, tier 2 at 1.5 open-ended, days 1st to 3rd: the 1st
            // and 2nd resolve to 2.0, the 3rd to 1.5, giving {2.0: 2, 1.5: 1}. Days where no tier
            // applies are counted under 0.
            foreach (DateTime dt in Util.EachDay(dtV, dtBis))
            {
                if (! hFVAb.ContainsKey(getFVAbgabe(dArrId, dt)))
                {
                    hFVAb.Add(getFVAbgabe(dArrId, dt), 1);
                }
                else
                {
                    int cnt = (int)hFVAb[getFVAbgabe(dArrId, dt)];
                    cnt++;
                    hFVAb[getFVAbgabe(dArrId, dt)] = cnt;
                }
            }
            return hFVAb;
        }
        // -------------------------------------------------------
        private double getFVAbgabe(int dArrId, DateTime dt)
        {
            // Stays 0 when no arrangement has dArrId.
            double erg = 0;
            ArrangementStruct arr = null;
            string sSql = String.Format("select * from " + TABLENAME + " where id={0}", dArrId);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (fdh.check())
            {
                arr = getStruct(fdh);
                // Walks down the tiers: a tier applies when its end date is the getMinDate()
                // sentinel or is not before dt, so the end date itself still belongs to the tier.
                // Example: ends on the 10th and 20th with dt on the 15th: the 10th is before dt
                // and the 20th is not, so FVAbgabe2 is returned.
                if (arr.FVAbgabeBis.Equals(Util.getMinDate()))
                {
                    erg = arr.FVAbgabe;
                }
                else
                {
                    if (arr.FVAbgabeBis.CompareTo(dt) < 0)
                    {
                        if (arr.FVAbgabe2Bis.Equals(Util.getMinDate()))
                        {
                            erg = arr.FVAbgabe2;
                        }
                        else
                        {
                            if (arr.FVAbgabe2Bis.CompareTo(dt) < 0)
                            {
                                if (arr.FVAbgabe3Bis.Equals(Util.getMinDate()))
                                {
                                    erg = arr.FVAbgabe3;
                                }
                                else
                                {
                                    // When even the third tier ended before dt, an error box is
                                    // shown and erg stays 0.
                                    if (arr.FVAbgabe3Bis.CompareTo(dt) < 0)
                                    {
                                        MessageBox.Show("Keine gültige FV-Abgabe ermittelbar. Bitte Stammdaten prüfen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        erg = arr.FVAbgabe3;
                                    }
                                }
                            }
                            else
                            {
                                erg = arr.FVAbgabe2;
                            }
                        }
                    }
                    else
                    {
                        erg = arr.FVAbgabe;
                    }
                }
            }
            return erg;
        }
        // -------------------------------------------------------
        private ArrangementStruct getStruct(FormDataHandler fdh)
        {
            // Maps the current row to a struct. Null tier end dates become the getMinDate()
            // sentinel and a null lastchange becomes DateTime.MinValue; all other columns are cast
            // directly and must arrive non-null as the cast type.
            return new ArrangementStruct()
            {
                Id = (int)fdh.get("id")
                ,
                MandantId = (int)fdh.get("mandantid")
                ,
                Kurzform = (string)fdh.get("kurzform")
                ,
                Langform = (string)fdh.get("langform")
                ,
                FVAbgabe = (double)fdh.get("fvabgabe")
                ,
                FVAbgabeBis = (fdh.get("fvabgabeBis") != null) ? (DateTime)fdh.get("fvabgabeBis") : Util.getMinDate()
                ,
                FVAbgabe2 = (double)fdh.get("fvabgabe2")
                ,
                FVAbgabe2Bis = (fdh.get("fvabgabe2Bis") != null) ? (DateTime)fdh.get("fvabgabe2Bis") : Util.getMinDate()
                ,
                FVAbgabe3 = (double)fdh.get("fvabgabe3")
                ,
                FVAbgabe3Bis = (fdh.get("fvabgabe3Bis") != null) ? (DateTime)fdh.get("fvabgabe3Bis") : Util.getMinDate()
                ,
                Altersbewertung = (string)fdh.get("altersbewertung")
                ,
                SelberPreisWie = (string)fdh.get("selberpreiswie")
                ,
                Lastchange = (fdh.get("lastchange") != null) ? (DateTime)fdh.get("lastchange") : DateTime.MinValue
                ,
                LastchangeUser = (int)fdh.get("lastchangeuser")
                ,
                Status = (int)fdh.get("status")
                ,
                Standard = (int)fdh.get("standard")
                ,
                KontoId = (int)fdh.get("kontoid")
                ,
                KindalterVon = (int)fdh.get("kindalterVon")
                ,
                KindalterBis = (int)fdh.get("kindalterBis")
                ,
                Ota = (int)fdh.get("ota")
            };
        }
        // -------------------------------------------------------
        public List<ArrangementStruct> getList(int dMandantId)
        {
            List<ArrangementStruct> lst = new List<ArrangementStruct>();
            // Only status 0 and kontoid other than 3000; without ORDER BY the row order is
            // whatever the database returns. An empty result gives an empty list.
            string sSql = String.Format("select * from " + TABLENAME + " where mandantid={0} and status=0 and kontoid <> 3000",dMandantId);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (fdh.check())
            {
                do
                {
                    lst.Add(getStruct(fdh));
                } while (fdh.next());
            }
            return lst;
        }
        // -------------------------------------------------------
        public List<ArrangementStruct> getListOnOTA(int dMandantId)
        {
            List<ArrangementStruct> lst = new List<ArrangementStruct>();
            // Same filter as getList plus ota = 1.
            string sSql = String.Format("select * from " + TABLENAME + " where mandantid={0} and status=0 and kontoid <> 3000 and ota=1",dMandantId);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (fdh.check())
            {
                do
                {
                    lst.Add(getStruct(fdh));
                } while (fdh.next());
            }
            return lst;
        }
        // -------------------------------------------------------
        public List<ArrangementStruct> getListLeistung(int dMandantId)
        {
            List<ArrangementStruct> lst = new List<ArrangementStruct>();
            // Only kontoid 3000, the complement of getList among status 0 rows of the Mandant.
            string sSql = String.Format("select * from " + TABLENAME + " where mandantid={0} and status=0 and kontoid = 3000",dMandantId);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (fdh.check())
            {
                do
                {
                    lst.Add(getStruct(fdh));
                } while (fdh.next());
            }
            return lst;
        }
        // -------------------------------------------------------
        public ArrangementStruct getStd(int dMandantId)
        {
            ArrangementStruct arr = null;
            // Without ORDER BY, if several rows are flagged standard, whichever the database
            // returns first is taken; with none, an empty struct with Id 0 is returned instead of
            // null.
            string sSql = String.Format("select * from " + TABLENAME + " where mandantid={0} and status=0 and standard=1 and kontoid <> 3000", dMandantId);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (fdh.check())
            {
                arr = getStruct(fdh);
            }
            else
            {
                arr = new ArrangementStruct();
            }
            return arr;
        }
        // -------------------------------------------------------
        public ArrangementStruct getStdLeistung(int dMandantId)
        {
            ArrangementStruct arr = null;
            // Counterpart of getStd restricted to kontoid 3000, with the same empty-struct
            // fallback.
            string sSql = String.Format("select * from " + TABLENAME + " where mandantid={0} and status=0 and standard=1 and kontoid = 3000", dMandantId);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (fdh.check())
            {
                arr = getStruct(fdh);
            }
            else
            {
                arr = new ArrangementStruct();
            }
            return arr;
        }
       // -------------------------------------------------------
        public ArrangementStruct getFirstKind(int dMandantId)
        {
            ArrangementStruct arr= null;
            // Descending order makes the first row the one with the highest kindalterBis; rows
            // with kindalterBis 0 are excluded, and kontoid is not filtered here.
            string sSql = String.Format("select * from " + TABLENAME + " where mandantid={0} and status=0 and kindalterBis <> 0 order by kindalterBis desc", dMandantId);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (fdh.check())
            {
                arr = getStruct(fdh);
            }
            else
            {
                arr = new ArrangementStruct();
            }
            return arr;
        }
        // -------------------------------------------------------
        public ArrangementStruct getArrangementOnAge(int dMandantId, int dAlter)
        {
            ArrangementStruct arr = null;
            // BETWEEN is inclusive at both ends, so with kindalterVon 6 and kindalterBis 12 an age
            // of 6 or 12 matches; if ranges overlap, the first returned row is used.
            string sSql = String.Format("select * from " + TABLENAME + " where mandantid={0} and status=0 and {1} between kindalterVon and kindalterBis", dMandantId, dAlter);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (fdh.check())
            {
                arr = getStruct(fdh);
            }
            else
            {
                arr = new ArrangementStruct();
            }
            return arr;
        }
        // -------------------------------------------------------
        public ArrangementStruct getArrangement(int id)
        {
            ArrangementStruct arr = null;
            // Looks up by id regardless of status or Mandant. save depends on the empty struct
            // with Id 0 that comes back when nothing matches.
            string sSql = String.Format("select * from " + TABLENAME + " where id={0}", id);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (fdh.check())
            {
                arr = getStruct(fdh);
            }
            else
            {
                arr = new ArrangementStruct();
            }
            return arr;
        }
        // -------------------------------------------------------
        public ArrangementStruct getArrangementOnKuerzel(int dMandantId, string sKurzform, bool bOnlyValid)
        {
            ArrangementStruct arr = null;
            // With bOnlyValid false the status filter is left out, so a row of any status can be
            // found.
            String sFilter = (bOnlyValid) ? String.Format(" and status={0}", Constants.STATUS_GUELTIG) : "";
            // kurzform is escaped before it goes into the quoted literal; the match is exact and
            // limited to the given Mandant.
            String sSql = String.Format("select * from " + TABLENAME + " where mandantid={0} and kurzform = '{1}'{2}", dMandantId, escape(sKurzform), sFilter);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
            if (fdh.check())
            {
                arr = getStruct(fdh);
            }
            else
            {
                arr = new ArrangementStruct();
            }
            return arr;
        }
        // -------------------------------------------------------
        public bool save(ArrangementStruct newdata)
        {
            // Passes id 0, so the Id already in newdata alone decides between update and insert.
            return save(newdata, 0);
        }
        // -------------------------------------------------------
        public bool save(ArrangementStruct newdata, int id)
        {
            bool            erg = false;
            dbfield[]       fields = null;
            // The id argument only fills in a struct that has no Id yet; an Id already set in
            // newdata wins over it.
            if (id > 0 && newdata.Id == 0)
            {
                newdata.Id = id;
            }

            // Because getArrangement returns an empty struct rather than null, the Id > 0 test is
            // what identifies an existing row. Example: newdata.Id 0 and id 0 look up id 0,
            // usually get Id 0 back, and insert.
            ArrangementStruct arr = getArrangement(newdata.Id);
            if (arr != null && arr.Id > 0)
            // update
            {
                keytype[] key = Util.getKeyField("id", newdata.Id);
                // The 19 column names map to fields[0..18] by position; the insert branch repeats
                // the same order, so both name lists and the setValue indices must change
                // together.
                fields = Util.getDbFields(19, new string[] { "mandantid", "kurzform", "langform", "fvabgabe", "altersbewertung", "selberpreiswie", "lastchange", "lastchangeuser", "status", "standard", "kontoid", "kindaltervon", "kindalterbis", "ota", "fvabgabeBis", "fvabgabe2", "fvabgabe2Bis", "fvabgabe3", "fvabgabe3Bis" });
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.Kurzform);
                fields[2].setValue(newdata.Langform);
                fields[3].setValue(newdata.FVAbgabe);
                fields[4].setValue(newdata.Altersbewertung);
                fields[5].setValue(newdata.SelberPreisWie);
                fields[6].setValue(newdata.Lastchange);
                fields[7].setValue(newdata.LastchangeUser);
                fields[8].setValue(newdata.Status);
                fields[9].setValue(newdata.Standard);
                fields[10].setValue(newdata.KontoId);
                fields[11].setValue(newdata.KindalterVon);
                fields[12].setValue(newdata.KindalterBis);
                fields[13].setValue(newdata.Ota);
                fields[14].setValue(newdata.FVAbgabeBis);
                fields[15].setValue(newdata.FVAbgabe2);
                fields[16].setValue(newdata.FVAbgabe2Bis);
                fields[17].setValue(newdata.FVAbgabe3);
                fields[18].setValue(newdata.FVAbgabe3Bis);
                erg = m_db.update(TABLENAME, fields, key);
            }
            else
            // insert
            {
                fields = Util.getDbFields(19, new string[] { "mandantid", "kurzform", "langform", "fvabgabe", "altersbewertung", "selberpreiswie", "lastchange", "lastchangeuser", "status", "standard", "kontoid", "kindaltervon", "kindalterbis", "ota", "fvabgabeBis", "fvabgabe2", "fvabgabe2Bis", "fvabgabe3", "fvabgabe3Bis" });
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.Kurzform);
                fields[2].setValue(newdata.Langform);
                fields[3].setValue(newdata.FVAbgabe);
                fields[4].setValue(newdata.Altersbewertung);
                fields[5].setValue(newdata.SelberPreisWie);
                fields[6].setValue(newdata.Lastchange);
                fields[7].setValue(newdata.LastchangeUser);
                fields[8].setValue(newdata.Status);
                fields[9].setValue(newdata.Standard);
                fields[10].setValue(newdata.KontoId);
                fields[11].setValue(newdata.KindalterVon);
                fields[12].setValue(newdata.KindalterBis);
                fields[13].setValue(newdata.Ota);
                fields[14].setValue(newdata.FVAbgabeBis);
                fields[15].setValue(newdata.FVAbgabe2);
                fields[16].setValue(newdata.FVAbgabe2Bis);
                fields[17].setValue(newdata.FVAbgabe3);
                fields[18].setValue(newdata.FVAbgabe3Bis);
                // Here the database assigns the id; it is copied into newdata only when the insert
                // succeeded.
                erg = m_db.save(TABLENAME, fields);
                if (erg)
                {
                    newdata.Id = m_db.getLastInsertedid();
                }
            }
            return erg;
        }
        // -------------------------------------------------------
        public String getLastError()
        {
            // Returns the last error text held by the bean's own database instance, for use after
            // save returns false.
            return m_db.getLastError();
        }
    }
}
