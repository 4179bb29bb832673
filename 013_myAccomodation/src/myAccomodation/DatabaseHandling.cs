/*
 * Reads and writes booking-related tables through the project's database and FormDataHandler
 * helpers, with a plain data class and a "bean" class for each table. LeistungskategorienBean
 * loads category rows filtered by Leistungsart or by id. ListenAnreiseBean and
 * ListenGeburtstageBean each rebuild a per-client list table: they first delete the rows tagged
 * with their client value from Util.getIP(), then query bookings, build struct objects and save
 * them, so reset must run before the rows are written. Each bean opens its own database objects
 * from the caller's connection string and closes them in its finalizer. LogieStruct holds up to
 * three dated price tiers and picks the applicable price for a given day.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace myAccomodation
{
    #region LeistungskategorienStruct
    /// <summary>
    /// Holds one row of the leistungskategorien table; the empty-string default keeps Bezeichnung
    /// non-null until a row value is assigned.
    /// </summary>
    public class LeistungskategorienStruct
    {
        private int id;
        private int leistungsart;
        private string bezeichnung = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public LeistungskategorienStruct()
        {
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int Leistungsart
        {
            get { return leistungsart; }
            set { leistungsart = value; }
        }
        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }
    }
    #endregion

    #region LeistungskategorienBean
    /// <summary>
    /// Loads categories from the leistungskategorien table through its own database object built
    /// from the caller's connection string.
    /// </summary>
    public class LeistungskategorienBean
    {
        private database m_db;
        private string TABLENAME = "leistungskategorien";

        /// <summary>
        /// Only the connection string of db is used, so this bean never shares db's open connection
        /// or current result.
        /// </summary>
        public LeistungskategorienBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }
        /// <summary>
        /// Runs when the garbage collector finalizes the bean, so the connection is closed at an
        /// undetermined time unless the bean is collected earlier.
        /// </summary>
        ~LeistungskategorienBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        /// <summary>
        /// Returns every category whose leistungsart column equals dLeistungsart, in the order the
        /// query yields them; when check fails the list comes back empty, never null.
        /// </summary>
        public List<LeistungskategorienStruct> getLeistungskategorien(int dLeistungsart)
        {
            List<LeistungskategorienStruct> ret = new List<LeistungskategorienStruct>();

            LeistungskategorienStruct d = null;

            // The integer is inserted into the SQL text directly; with dLeistungsart 3 the query
            // is "select * from leistungskategorien where leistungsart = 3".
            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where leistungsart = " + dLeistungsart.ToString()));
            if (data.check())
            {
                // The loop reads the current row before calling next(), so the row made current
                // when check succeeds is included; each pass creates a new struct so list entries
                // stay distinct.
                do
                {
                    d = new LeistungskategorienStruct();
                    // The casts require the id and leistungsart columns to hold int values and
                    // bezeichnung a string; another type throws InvalidCastException.
                    d.Id = (int)data.get("id");
                    d.Leistungsart = (int)data.get("leistungsart");
                    d.Bezeichnung = (string)data.get("bezeichnung");
                    ret.Add(d);
                } while (data.next());
            }
            return ret;
        }

        /// <summary>
        /// Looks up one category by id and returns null when check fails, so callers must test the
        /// result before use.
        /// </summary>
        public LeistungskategorienStruct getLeistungskategorie(int id)
        {
            LeistungskategorienStruct ret = null;

            FormDataHandler data = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (data.check())
            {
                // A new struct replaces the previous one on every row, so if several rows matched
                // id the last row read is returned.
                do
                {
                    ret = new LeistungskategorienStruct();
                    ret.Id = (int)data.get("id");
                    ret.Leistungsart = (int)data.get("leistungsart");
                    ret.Bezeichnung = (string)data.get("bezeichnung");
                } while (data.next());
            }
            return ret;
        }
    }
    #endregion

    #region ListenAnreiseStruct
    /// <summary>
    /// Holds one row of the listenAnreise table: one arrival entry per client, unit, Logie id and
    /// stay period, with adult and child counts.
    /// </summary>
    public class ListenAnreiseStruct
    {
        private string client = "";
        private int leid;
        private int mandantid;
        private int anzerw;
        private int anzkinder;
        private string belinfo = "";
        private int gastid;
        private int logieid;
        private string tischnr = "";
        private string bemerkung = "";
        /// <summary>
        /// Date fields start at Util.getMinDate() rather than DateTime.MinValue, so code testing
        /// for an unset date must compare against that value.
        /// </summary>
        private DateTime anreise = Util.getMinDate();
        private DateTime abreise = Util.getMinDate();
        private System.Int32 anzAufenthalte = 0;
        private DateTime anzAufenthalteSeit = Util.getMinDate();

        /// <summary>
        /// Constructor
        /// </summary>
        public ListenAnreiseStruct(string _client, int _leid, int _mandantid, int _anzerw, int _anzkinder, string _belinfo, int _gastid, int _logieid, string _tischnr, string _bemerkung, DateTime _anreise, DateTime _abreise, int _anzAufenthalte, DateTime _anzAufenthalteseit)
        {
            this.Client = _client;
            this.LeistungseinheitId = _leid;
            this.MandantId = _mandantid;
            this.AnzErw = _anzerw;
            this.AnzKinder = _anzkinder;
            this.BelInfo = _belinfo;
            this.GastId = _gastid;
            this.LogieId = _logieid;
            this.TischNr = _tischnr;
            this.Bemerkung = _bemerkung;
            this.Anreise = _anreise;
            this.Abreise = _abreise;
            this.AnzAufenthalte = _anzAufenthalte;
            this.AnzAufenthalteSeit = _anzAufenthalteseit;
        }

        /// <summary>
        /// Grouping key used by ListenAnreiseBean.create to merge booking rows; for client "x",
        /// unit 12 and Logie id 3 it reads "x-12-3-" followed by the arrival and departure short
        /// dates, whose format follows the current culture.
        /// </summary>
        public string Key
        {
            get
            {
                // Times are left out of the key, so stays with the same dates but different times
                // fall into the same group.
                return string.Format("{0}-{1}-{2}-{3}-{4}" , this.Client
                                                           , this.LeistungseinheitId
                                                           , this.LogieId
                                                           , this.Anreise.ToShortDateString()
                                                           , this.Abreise.ToShortDateString());
            }
        }
        public string Client
        {
            get { return client; }
            set { client = value; }
        }
        public int LeistungseinheitId
        {
            get { return leid; }
            set { leid = value; }
        }
        public int MandantId
        {
            get { return mandantid; }
            set { mandantid = value; }
        }
        public int AnzErw
        {
            get { return anzerw; }
            set { anzerw = value; }
        }
        public int AnzKinder
        {
            get { return anzkinder; }
            set { anzkinder = value; }
        }
        public string BelInfo
        {
            get { return belinfo; }
            set { belinfo = value; }
        }
        public int GastId
        {
            get { return gastid; }
            set { gastid = value; }
        }
        public int LogieId
        {
            get { return logieid; }
            set { logieid = value; }
        }
        public string TischNr
        {
            get { return tischnr; }
            set { tischnr = value; }
        }
        public string Bemerkung
        {
            get { return bemerkung; }
            set { bemerkung = value; }
        }
        public DateTime Anreise
        {
            get { return anreise; }
            set { anreise = value; }
        }
        public DateTime Abreise
        {
            get { return abreise; }
            set { abreise = value; }
        }
        public int AnzAufenthalte
        {
            get { return anzAufenthalte; }
            set { anzAufenthalte = value; }
        }
        /// <summary>
        /// Set together with AnzAufenthalte from the value BelegungenBean.getCntAufenthalte returns
        /// through its ref argument.
        /// </summary>
        public DateTime AnzAufenthalteSeit
        {
            get { return anzAufenthalteSeit; }
            set { anzAufenthalteSeit = value; }
        }
    }
    #endregion

    #region ListenAnreiseBean
    /// <summary>
    /// Builds the arrival list for a date range: bookings arriving on each day are read, grouped by
    /// ListenAnreiseStruct.Key, counted into adults and children, and written to listenAnreise
    /// under this client's value.
    /// </summary>
    public class ListenAnreiseBean
    {
        private database m_db;
        /// <summary>
        /// Second database object for the ArrangementBean and BelegungenBean lookups, so their
        /// queries do not go through m_db while its result is read row by row in create.
        /// </summary>
        private database m_db2;
        private int       m_dMandantId = 0;
        /// <summary>
        /// Client value stored with every saved row; reset deletes only rows carrying this value,
        /// so rows saved under other client values stay untouched.
        /// </summary>
        private string    m_sClient = "";
        private string    TABLENAME = "listenAnreise";

        /// <summary>
        /// Constructor
        /// </summary>
        public ListenAnreiseBean(database db, int mandantid)
        {
            // Both objects are opened from db's connection string, so neither shares the caller's
            // connection.
            m_db = new database(db.getConnectionString());
            m_db2 = new database(db.getConnectionString());
            // Util.getIP() is read once here; every later reset and save of this instance uses
            // this same value.
            m_sClient = Util.getIP();
            m_dMandantId = mandantid;
        }
        ~ListenAnreiseBean()
        {
            if( m_db != null )
                m_db.Close();
            if (m_db2 != null)
                m_db2.Close();
        }

        /// <summary>
        /// Deletes all listenAnreise rows for this client and returns the result of execute; the
        /// client value is placed in the SQL text between single quotes.
        /// </summary>
        public bool reset()
        {
            return m_db.execute(string.Format( "delete from {0} where client = '{1}'", TABLENAME, m_sClient ));
        }

        /// <summary>
        /// Rebuilds the list for every day from dtDatum to dtDatumBis as enumerated by
        /// Util.EachDay; returns false if any save fails, but still tries to save the other
        /// entries.
        /// </summary>
        public bool create(DateTime dtDatum, DateTime dtDatumBis)
        {
            bool bRet = true;

            // Clearing first keeps entries from an earlier run from mixing with the new ones; its
            // result is not checked and does not affect the return value.
            reset();

            // Maps ListenAnreiseStruct.Key to the struct that collects the counts for that group.
            Hashtable hash = new Hashtable();

            ArrangementBean abean = new ArrangementBean(this.m_db2);
            BelegungenBean bbean = new BelegungenBean(this.m_db2);

            // Only rows whose booking, booking position and occupancy all have status 0 and whose
            // occupancy info is not 'Dummy' are read; the open parenthesis at the end is closed
            // after the day conditions are appended.
            string s = "select b.von,b.bis,b.info,b.leistungseinheitid,bp.anzpers,bp.arrangementid,bu.gastid,bp.logieid,bu.besonderheit " +
                       "from buchungpos bp " +
                       "inner join belegungen b on bp.belegungid = b.id " +
                       "inner join buchungen bu on bp.buchungid = bu.id " +
                       "where bu.status=0 and bp.status=0 and b.status=0 and b.info <> 'Dummy' and (";
            string s2 = "";

            // One condition per day is joined with "or"; for two days the text becomes "(b.von =
            // 'day1 T') or (b.von = 'day2 T')", where T is Constants.anreise_zeit, so only
            // occupancies starting at exactly that time on a listed day match.
            foreach( DateTime d in Util.EachDay( dtDatum,dtDatumBis) )
            {
                if (s2.Length > 0)
                    s2 += " or ";
                s2 += string.Format("(b.von = '{0} {1}')", d.ToShortDateString(), Constants.anreise_zeit);
            }

            s = s + s2 + ")";

            // m_db carries this result; the lookups inside the loop go through m_db2.
            FormDataHandler d2 = new FormDataHandler(m_db.dtrSelectSQL(s));
            if (d2.check())
            {
                do
                {
                    ListenAnreiseStruct ss = null;
                    ListenAnreiseStruct hashvalue = null;
                    // Starts at Util.getMinDate() and keeps that value unless getCntAufenthalte
                    // sets it through the ref argument.
                    DateTime anzAufenthalteSeit = Util.getMinDate();
                    // The stay count is fetched for every row, including rows later merged into an
                    // existing group, where the fetched value is dropped.
                    int anzAufenthalte = bbean.getCntAufenthalte((int)d2.get("gastid"), ref anzAufenthalteSeit);


                    // The arrangement decides whether anzpers counts as adults or as children; the
                    // other count is set to 0.
                    if (abean.isErwachsen((int)d2.get("arrangementid")))
                    {
                        ss = new ListenAnreiseStruct(this.m_sClient, (int)d2.get("leistungseinheitid"), this.m_dMandantId, (int)d2.get("anzpers"), 0, (string)d2.get("info"), (int)d2.get("gastid"), (int)d2.get("logieid"), "", (string)d2.get("besonderheit"), (DateTime)d2.get("von"), (DateTime)d2.get("bis"), anzAufenthalte, anzAufenthalteSeit);
                    }
                    else
                    {
                        ss = new ListenAnreiseStruct(this.m_sClient, (int)d2.get("leistungseinheitid"), this.m_dMandantId, 0, (int)d2.get("anzpers"), (string)d2.get("info"), (int)d2.get("gastid"), (int)d2.get("logieid"), "", (string)d2.get("besonderheit"), (DateTime)d2.get("von"), (DateTime)d2.get("bis"), anzAufenthalte, anzAufenthalteSeit);
                    }

                    // For an existing key only the counts grow; info, besonderheit, gastid and the
                    // stay figures stay as taken from the first row of that group.
                    if (hash.ContainsKey(ss.Key))
                    {
                        hashvalue = (ListenAnreiseStruct)hash[ss.Key];
                        if (abean.isErwachsen((int)d2.get("arrangementid")))
                        {
                            // Example: a row with 2 adults followed by a row of the same key with
                            // 1 child gives one entry with AnzErw 2 and AnzKinder 1.
                            hashvalue.AnzErw += ss.AnzErw;
                        }
                        else
                        {
                            hashvalue.AnzKinder += ss.AnzKinder;
                        }
                    }
                    else
                    {
                        hash.Add(ss.Key, ss);
                    }
                } while (d2.next());
            }

            // Hashtable order is not defined, so the entries are saved in no fixed order.
            foreach (DictionaryEntry data in hash)
            {
                if( !this.save(((ListenAnreiseStruct)data.Value)))
                    bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Writes one struct as a new listenAnreise row through m_db.save, returning its result.
        /// </summary>
        public bool save(ListenAnreiseStruct newdata )
        {
            dbfield[] fields = null;

            // The array positions must match the names in order, because setValue below addresses
            // the fields by index 0 to 13.
            fields = Util.getDbFields(14, new String []{ "client"
                                                          , "leid"
                                                          , "mandantid"
                                                          , "anzerw"
                                                          , "anzkinder"
                                                          , "belinfo"
                                                          , "gastid"
                                                          , "logieid"
                                                          , "tischnr"
                                                          , "bemerkung"
                                                          , "anreise"
                                                          , "abreise"
                                                          ,"anzAufenthalte"
                                                          ,"anzAufenthalteSeit"} , null );
            fields[0].setValue(newdata.Client);
            fields[1].setValue(newdata.LeistungseinheitId);
            fields[2].setValue(newdata.MandantId);
            fields[3].setValue(newdata.AnzErw);
            fields[4].setValue(newdata.AnzKinder);
            fields[5].setValue(newdata.BelInfo);
            fields[6].setValue(newdata.GastId);
            fields[7].setValue(newdata.LogieId);
            fields[8].setValue(newdata.TischNr);
            fields[9].setValue(newdata.Bemerkung);
            fields[10].setValue(newdata.Anreise);
            fields[11].setValue(newdata.Abreise);
            fields[12].setValue(newdata.AnzAufenthalte);
            fields[13].setValue(newdata.AnzAufenthalteSeit);

            return m_db.save(TABLENAME, fields);
        }
    }
    #endregion

    #region ListenGeburtstageStruct
    /// <summary>
    /// Holds one row of the listenGeburtstag table: a person with a birthday on the listed day,
    /// linked to booking, occupancy, Leistung and unit ids.
    /// </summary>
    public class ListenGeburtstageStruct
    {
        private string client="";
        private int buchid;
        private int belegungid;
        private int lid;
        private int leid;
        private string gastname="";
        private DateTime geburtstag = Util.getMinDate();
        /// <summary>
        /// Set by ListenGeburtstageBean.create as the difference in calendar years between the list
        /// date and the birth date.
        /// </summary>
        private int alter;
        private DateTime anreise = Util.getMinDate();
        private DateTime abreise = Util.getMinDate();

        /// <summary>
        /// Constructor
        /// </summary>
        public ListenGeburtstageStruct(string _client
                                      , int _buchid
                                      , int _belegungid
                                      , int _lid
                                      , int _leid
                                      , string _gastname
                                      , DateTime _geburtstag
                                      , int _alter
                                      , DateTime _anreise
                                      , DateTime _abreise)
        {
            this.Client = _client;
            this.BuchungId = _buchid;
            this.BelegungId = _belegungid;
            this.LeistungId = _lid;
            this.LeistungseinheitId = _leid;
            this.Gastname = _gastname;
            this.Geburtstag = _geburtstag;
            this.Alter = _alter;
            this.Anreise = _anreise;
            this.Abreise = _abreise;
        }

        public string Client
        {
            get { return client; }
            set { client = value; }
        }
        public int BuchungId
        {
            get { return buchid; }
            set { buchid = value; }
        }
        public int BelegungId
        {
            get { return belegungid; }
            set { belegungid = value; }
        }
        public int LeistungId
        {
            get { return lid; }
            set { lid = value; }
        }
        public int LeistungseinheitId
        {
            get { return leid; }
            set { leid = value; }
        }
        public string Gastname
        {
            get { return gastname; }
            set { gastname = value; }
        }
        public DateTime Geburtstag
        {
            get { return geburtstag; }
            set { geburtstag = value; }
        }
        public int Alter
        {
            get { return alter; }
            set { alter = value; }
        }
        public DateTime Anreise
        {
            get { return anreise; }
            set { anreise = value; }
        }
        public DateTime Abreise
        {
            get { return abreise; }
            set { abreise = value; }
        }
    }
    #endregion

    #region ListenGeburtstageBean
    /// <summary>
    /// Builds the birthday list for one day: bookings present on that day are checked for a
    /// birthday of the main guest or of up to five further persons, each match is saved to
    /// listenGeburtstag, and distinct people are counted.
    /// </summary>
    public class ListenGeburtstageBean
    {
        private database m_db;
        private database m_db2;
        /// <summary>
        /// Saves go through m_db2, so writing does not use m_db while its query result is read in
        /// create.
        /// </summary>
        private string TABLENAME = "listenGeburtstag";
        private string m_sClient = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public ListenGeburtstageBean(database db)
        {
            // Each object uses its own connection opened from db's connection string.
            m_db = new database(db.getConnectionString());
            m_db2 = new database(db.getConnectionString());
            m_sClient = Util.getIP();
        }
        ~ListenGeburtstageBean()
        {
            if (m_db != null)
                m_db.Close();
            if (m_db2 != null)
                m_db2.Close();
        }

        /// <summary>
        /// Deletes all listenGeburtstag rows for this client; create calls it even when it only
        /// counts.
        /// </summary>
        public bool reset()
        {
            return m_db.execute(string.Format("delete from {0} where client = '{1}'", TABLENAME, m_sClient));
        }

        /// <summary>
        /// Writes one birthday entry through m_db2.update, passing gastname, birth date and unit id
        /// as the key fields; returns true without writing when the birth date counts as unknown.
        /// </summary>
        public bool save(ListenGeburtstageStruct newdata)
        {
            // The test compares the culture-formatted short date with the text "01.01.1900", so it
            // matches only where the short date pattern produces exactly that text.
            if (newdata.Geburtstag.ToShortDateString().Equals("01.01.1900"))
                return true;

            dbfield[] fields = null;
            // The three key descriptors are created before use because the array starts with null
            // entries.
            keytype[] keytype = new keytype[3];
            for (int i = 0; i < keytype.Length; i++)
                keytype[i] = new keytype();

            keytype[0].setKeyField("gastname");
            keytype[1].setKeyField("geburtstag");
            keytype[2].setKeyField("leid");

            keytype[0].setKeyValue(newdata.Gastname);
            // The birth date key value is the short date string, while the birthday field below is
            // given the DateTime itself.
            keytype[1].setKeyValue(newdata.Geburtstag.ToShortDateString());
            keytype[2].setKeyValue(newdata.LeistungseinheitId);

            // setValue below addresses the fields by index, so the names must stay in this order;
            // alter is bracketed in the SQL name.
            fields = Util.getDbFields(12, new String[]{ "client"
                                                                ,"buchid"
                                                                ,"belegungid"
                                                                ,"lid"
                                                                ,"leid"
                                                                ,"gastname"
                                                                ,"geburtstag"
                                                                ,"[alter]"
                                                                ,"anreise"
                                                                ,"abreise"}, null);
            fields[0].setValue(newdata.Client);
            fields[1].setValue(newdata.BuchungId);
            fields[2].setValue(newdata.BelegungId);
            fields[3].setValue(newdata.LeistungId);
            fields[4].setValue(newdata.LeistungseinheitId);
            fields[5].setValue(newdata.Gastname);
            fields[6].setValue(newdata.Geburtstag);
            fields[7].setValue(newdata.Alter);
            fields[8].setValue(newdata.Anreise);
            fields[9].setValue(newdata.Abreise);

            // Uses the second database object, which create does not read from, so saves can run
            // while create's result is being read.
            return m_db2.update(TABLENAME, fields,keytype);
        }

        /// <summary>
        /// Returns the number of distinct people with a birthday on dtDatum among bookings present
        /// that day; when bOnlyCnt is true nothing is saved.
        /// </summary>
        public int create(DateTime dtDatum, bool bOnlyCnt)
        {
            int ret = 0;
            string gastname = "";
            // Runs in both modes, so a pure count also deletes this client's earlier rows.
            reset();

            // Each row carries the booking's name fields, the guest's birth date from gastdaten
            // and the names and birth dates of up to five persons from omsDaten; the left joins
            // keep bookings without such rows, leaving those columns null.
            string s = "select b.von,b.bis,b.leistungid,b.leistungseinheitid,b.id as belegungid,bu.id as buchid,bu.vorname as vn,bu.nachname as gn,g.geburtsdatum,o.b1vorname as o1v,o.b1nachname as o1n,o.b1gebdatum,o.b2vorname as o2v,o.b2gebdatum,o.b3vorname as o3v,o.b3gebdatum,o.b4vorname as o4v,o.b4gebdatum,o.b5vorname as o5v,o.b5gebdatum from buchungpos as bp ";
            s +=        "inner join belegungen as b on bp.belegungid = b.id ";
            s +=        "inner join buchungen as bu on bp.buchungid = bu.id ";
            s +=        "left join omsDaten as o on o.buchungid = bp.buchungid ";
            s +=        "left join gastdaten as g on bu.gastid = g.id ";
            // Only occupancies with reservierung 0 and status 0 count.
            s += "where b.reservierung = 0 and b.status = 0 and ";
            // An occupancy counts if dtDatum at 23:59:59 lies between von and bis, or if it starts
            // on dtDatum, so stays leaving that day before midnight are covered only when they
            // also started that day.
            s += string.Format("(('{0} 23:59:59' between b.von and b.bis) or(b.von between '{0} 00:00:00' and '{0} 23:59:59'))  ", dtDatum.ToShortDateString());
            // Day and month are compared but not the year, so any birth date on that calendar day
            // in any year matches; the nested conditions are closed by the last line.
            s += string.Format("and((DAY(g.geburtsdatum)={0} and MONTH(g.geburtsdatum)={1}) "                                   , dtDatum.Day, dtDatum.Month);
            s += string.Format("or (DAY(o.b1gebdatum)={0} and MONTH(o.b1gebdatum)={1}) "                                       , dtDatum.Day, dtDatum.Month);
            s += string.Format("or (DAY(o.b2gebdatum)={0} and MONTH(o.b2gebdatum)={1}) "                                       , dtDatum.Day, dtDatum.Month);
            s += string.Format("or (DAY(o.b3gebdatum)={0} and MONTH(o.b3gebdatum)={1}) "                                       , dtDatum.Day, dtDatum.Month);
            s += string.Format("or (DAY(o.b4gebdatum)={0} and MONTH(o.b4gebdatum)={1}) "                                       , dtDatum.Day, dtDatum.Month);
            s += string.Format("or (DAY(o.b5gebdatum)={0} and MONTH(o.b5gebdatum)={1})) "                                       , dtDatum.Day, dtDatum.Month);

            // Holds the key of each person already counted, so people on several rows are counted
            // once.
            Hashtable hash = new Hashtable();

            FormDataHandler d = new FormDataHandler(m_db.dtrSelectSQL(s));
            if (d.check())
            {
                do
                {
                    ListenGeburtstageStruct ss = null;
                    // Reset per row so a name from the previous row does not carry over.
                    gastname = "";
                    DateTime gebtag = Util.getMinDate();
                    int alter = 0;

                    // Null means the joined row or its value is absent; such persons are skipped.
                    if (d.get("geburtsdatum") != null)
                    {
                        gebtag = (DateTime)d.get("geburtsdatum");

                        // The constant and 1900-01-01 both stand for an unknown birth date and are
                        // never counted.
                        bool bUnbekannt = gebtag.Equals(Constants.MIN_DATE_VALUE) || gebtag.Equals(new DateTime(1900, 1, 1));

                        // The query matched the row on any of its six dates, so day and month are
                        // checked again for each person.
                        if (!bUnbekannt && gebtag.Month == dtDatum.Month && gebtag.Day == dtDatum.Day)
                        {
                            // Count key: first name, last name and birth date separated by
                            // semicolons, or last name and date when there is no first name; with
                            // neither name it stays empty, and all such persons share one key.
                            string h = "";
                            if (d.get("vn") != null && ((string)d.get("vn")).Length > 0)
                                h = string.Format("{0};{1};{2}", (string)d.get("vn"), (string)d.get("gn"), gebtag.ToShortDateString());
                            else if (d.get("gn") != null && ((string)d.get("gn")).Length > 0)
                                h = string.Format("{0};{1}", (string)d.get("gn"), gebtag.ToShortDateString());

                            // In count-only mode no struct is built or saved; the counting below
                            // runs either way.
                            if( !bOnlyCnt)
                            {
                                if (d.get("vn") != null && ((string)d.get("vn")).Length > 0)
                                    gastname = string.Format("{0} {1}", (string)d.get("vn"), (string)d.get("gn"));
                                else if (d.get("gn") != null && ((string)d.get("gn")).Length > 0)
                                    gastname = string.Format("{0}", (string)d.get("gn"));

                                // Since day and month already equal the list date, the year
                                // difference is the completed age: a birth year 40 years before
                                // dtDatum's year gives 40.
                                alter = dtDatum.Year - gebtag.Year;
                                ss = new ListenGeburtstageStruct(this.m_sClient, (int)d.get("buchid"), (int)d.get("belegungid"), (int)d.get("leistungid"), (int)d.get("leistungseinheitid"), gastname, gebtag, alter, (DateTime)d.get("von"), (DateTime)d.get("bis"));
                                // The save result is ignored; a failed write does not change the
                                // count.
                                this.save(ss);
                            }

                            // Example: the same guest found on two rows gives the same key twice,
                            // so ret grows by one.
                            if (!hash.ContainsKey(h))
                            {
                                hash.Add(h, h);
                                ret++;
                            }
                        }
                    }

                    // Birth date of the first further person, named by the o1v and o1n columns;
                    // the steps match the main guest's block.
                    if (d.get("b1gebdatum") != null)
                    {
                        gebtag = (DateTime)d.get("b1gebdatum");

                        bool bUnbekannt = gebtag.Equals(Constants.MIN_DATE_VALUE) ||  gebtag.Equals(new DateTime(1900,1,1));

                        if (!bUnbekannt && gebtag.Month == dtDatum.Month && gebtag.Day == dtDatum.Day)
                        {
                            string h = "";
                            if (d.get("o1v") != null && ((string)d.get("o1v")).Length > 0)
                                h = string.Format("{0};{1};{2}", (string)d.get("o1v"), (string)d.get("o1n"), gebtag.ToShortDateString());
                            else if (d.get("o1n") != null && ((string)d.get("o1n")).Length > 0)
                                h = string.Format("{0};{1}", (string)d.get("o1n"), gebtag.ToShortDateString());

                            if (!bOnlyCnt)
                            {
                                if (d.get("o1v") != null && ((string)d.get("o1v")).Length > 0)
                                    gastname = string.Format("{0} {1}", (string)d.get("o1v"), (string)d.get("o1n"));
                                else if (d.get("o1n") != null && ((string)d.get("o1n")).Length > 0)
                                    gastname = string.Format("{0}", (string)d.get("o1n"));

                                alter = dtDatum.Year - gebtag.Year;
                                ss = new ListenGeburtstageStruct(this.m_sClient, (int)d.get("buchid"), (int)d.get("belegungid"), (int)d.get("leistungid"), (int)d.get("leistungseinheitid"), gastname, gebtag, alter, (DateTime)d.get("von"), (DateTime)d.get("bis"));
                                this.save(ss);
                            }

                            if (!hash.ContainsKey(h))
                            {
                                hash.Add(h, h);
                                ret++;
                            }
                        }
                    }

                    if (d.get("b2gebdatum") != null)
                    {
                        gebtag = (DateTime)d.get("b2gebdatum");

                        bool bUnbekannt = gebtag.Equals(Constants.MIN_DATE_VALUE) || gebtag.Equals(new DateTime(1900, 1, 1));

                        if (!bUnbekannt && gebtag.Month == dtDatum.Month && gebtag.Day == dtDatum.Day)
                        {
                            string h = "";
                            if (d.get("o2v") != null && ((string)d.get("o2v")).Length > 0)
                                h = string.Format("{0};{1};{2}", (string)d.get("o2v"), (string)d.get("o2n"), gebtag.ToShortDateString());
                            else if (d.get("o2n") != null && ((string)d.get("o2n")).Length > 0)
                                h = string.Format("{0};{1}", (string)d.get("o2n"), gebtag.ToShortDateString());

                            // For persons two to five only the first-name column is used for the
                            // saved name; it is empty when that column is missing or empty.
                            if (!bOnlyCnt)
                            {
                                if (d.get("o2v") != null && ((string)d.get("o2v")).Length > 0)
                                    gastname = string.Format("{0}", (string)d.get("o2v"));
                                else
                                    gastname = "";

                                alter = dtDatum.Year-gebtag.Year;
                                ss = new ListenGeburtstageStruct(this.m_sClient, (int)d.get("buchid"), (int)d.get("belegungid"), (int)d.get("leistungid"), (int)d.get("leistungseinheitid"), gastname, gebtag, alter, (DateTime)d.get("von"), (DateTime)d.get("bis"));
                                this.save(ss);
                            }

                            if (!hash.ContainsKey(h))
                            {
                                hash.Add(h, h);
                                ret++;
                            }
                        }
                    }

                    if (d.get("b3gebdatum") != null)
                    {
                        gebtag = (DateTime)d.get("b3gebdatum");

                        bool bUnbekannt = gebtag.Equals(Constants.MIN_DATE_VALUE) || gebtag.Equals(new DateTime(1900, 1, 1));

                        if (!bUnbekannt && gebtag.Month == dtDatum.Month && gebtag.Day == dtDatum.Day)
                        {
                            string h = "";
                            if (d.get("o3v") != null && ((string)d.get("o3v")).Length > 0)
                                h = string.Format("{0};{1};{2}", (string)d.get("o3v"), (string)d.get("o3n"), gebtag.ToShortDateString());
                            else if (d.get("o3n") != null && ((string)d.get("o3n")).Length > 0)
                                h = string.Format("{0};{1}", (string)d.get("o3n"), gebtag.ToShortDateString());

                            if (!bOnlyCnt)
                            {
                                if (d.get("o3v") != null && ((string)d.get("o3v")).Length > 0)
                                    gastname = string.Format("{0}", (string)d.get("o3v"));
                                else
                                    gastname = "";

                                alter = dtDatum.Year - gebtag.Year;
                                ss = new ListenGeburtstageStruct(this.m_sClient, (int)d.get("buchid"), (int)d.get("belegungid"), (int)d.get("leistungid"), (int)d.get("leistungseinheitid"), gastname, gebtag, alter, (DateTime)d.get("von"), (DateTime)d.get("bis"));
                                this.save(ss);
                            }

                            if (!hash.ContainsKey(h))
                            {
                                hash.Add(h, h);
                                ret++;
                            }
                        }
                    }

                    if (d.get("b4gebdatum") != null)
                    {
                        gebtag = (DateTime)d.get("b4gebdatum");

                        bool bUnbekannt = gebtag.Equals(Constants.MIN_DATE_VALUE) || gebtag.Equals(new DateTime(1900, 1, 1));

                        if (!bUnbekannt && gebtag.Month == dtDatum.Month && gebtag.Day == dtDatum.Day)
                        {
                            string h = "";
                            if (d.get("o4v") != null && ((string)d.get("o4v")).Length > 0)
                                h = string.Format("{0};{1};{2}", (string)d.get("o4v"), (string)d.get("o4n"), gebtag.ToShortDateString());
                            else if (d.get("o4n") != null && ((string)d.get("o4n")).Length > 0)
                                h = string.Format("{0};{1}", (string)d.get("o4n"), gebtag.ToShortDateString());

                            if (!bOnlyCnt)
                            {
                                if (d.get("o4v") != null && ((string)d.get("o4v")).Length > 0)
                                    gastname = string.Format("{0}", (string)d.get("o4v"));
                                else
                                    gastname = "";

                                alter = dtDatum.Year - gebtag.Year;
                                ss = new ListenGeburtstageStruct(this.m_sClient, (int)d.get("buchid"), (int)d.get("belegungid"), (int)d.get("leistungid"), (int)d.get("leistungseinheitid"), gastname, gebtag, alter, (DateTime)d.get("von"), (DateTime)d.get("bis"));
                                this.save(ss);
                            }

                            if (!hash.ContainsKey(h))
                            {
                                hash.Add(h, h);
                                ret++;
                            }
                        }
                    }

                    if (d.get("b5gebdatum") != null)
                    {
                        gebtag = (DateTime)d.get("b5gebdatum");

                        bool bUnbekannt = gebtag.Equals(Constants.MIN_DATE_VALUE) || gebtag.Equals(new DateTime(1900, 1, 1));

                        if (!bUnbekannt && gebtag.Month == dtDatum.Month && gebtag.Day == dtDatum.Day)
                        {
                            string h = "";
                            if (d.get("o5v") != null && ((string)d.get("o5v")).Length > 0)
                                h = string.Format("{0};{1};{2}", (string)d.get("o5v"), (string)d.get("o5n"), gebtag.ToShortDateString());
                            else if (d.get("o5n") != null && ((string)d.get("o5n")).Length > 0)
                                h = string.Format("{0};{1}", (string)d.get("o5n"), gebtag.ToShortDateString());

                            if (!bOnlyCnt)
                            {
                                if (d.get("o5v") != null && ((string)d.get("o5v")).Length > 0)
                                    gastname = string.Format("{0}", (string)d.get("o5v"));
                                else
                                    gastname = "";

                                alter = dtDatum.Year - gebtag.Year;
                                ss = new ListenGeburtstageStruct(this.m_sClient, (int)d.get("buchid"), (int)d.get("belegungid"), (int)d.get("leistungid"), (int)d.get("leistungseinheitid"), gastname, gebtag, alter, (DateTime)d.get("von"), (DateTime)d.get("bis"));
                                this.save(ss);
                            }

                            if (!hash.ContainsKey(h))
                            {
                                hash.Add(h, h);
                                ret++;
                            }
                        }
                    }
                } while (d.next());
            }

            // Zero when check fails or no person passes the checks.
            return ret;
        }
    }
    #endregion

    #region LogieStruct
    /// <summary>
    /// Holds one Logie definition with its descriptive fields, meal flags, accounts and up to three
    /// price tiers, each with a start date and two prices.
    /// </summary>
    public class LogieStruct
    {
        private int id;
        private int mandantid;
        private string kuerzel = "";
        private string bezeichnung = "";
        private string bezeichnung2 = "";
        /// <summary>
        /// DateTime.MinValue marks an unset date here; the price methods also treat
        /// Util.getMinDate() as unset.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuser;
        private int status;
        private int standard;
        private DateTime abdatum1 = DateTime.MinValue;
        private double preis1;
        private double preis12;
        private DateTime abdatum2 = DateTime.MinValue;
        private double preis2;
        private double preis22;
        private DateTime abdatum3 = DateTime.MinValue;
        private double preis3;
        private double preis32;
        private int konto;
        private int konto2;
        private int morgens;
        private int mittags;
        private int nachmittags;
        private int abends;
        private string otakonfig = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public LogieStruct()
        {
        }

        /// <summary>
        /// Returns the first price of the last tier, checked in order 1, 2, 3, whose start date is
        /// set and not after dtVal; 0 when none applies. Example: tier 1 from the first of January,
        /// tier 2 from the first of June, dtVal in March gives Preis1, dtVal in July gives Preis2.
        /// </summary>
        public double getPreis1(DateTime dtVal)
        {
            double ret = 0;

            // An unset date matches neither MinValue nor Util.getMinDate() checks, so such a tier
            // never applies.
            if( !abdatum1.Equals(System.DateTime.MinValue)
            &&  !abdatum1.Equals(Util.getMinDate())
            &&  abdatum1.CompareTo(dtVal) <= 0)
                ret = this.Preis1;
            // Checked after tier 1, so a tier 2 that also applies replaces tier 1's price; the
            // tiers are read by number, not by which start date is later.
            if (!abdatum2.Equals(System.DateTime.MinValue)
            && !abdatum2.Equals(Util.getMinDate())
            &&  abdatum2.CompareTo(dtVal) <= 0)
                ret = preis2;
            // Checked last, so an applicable tier 3 always wins.
            if (!abdatum3.Equals(System.DateTime.MinValue)
            && !abdatum3.Equals(Util.getMinDate())
            &&  abdatum3.CompareTo(dtVal) <= 0)
                ret = preis3;

            return ret;
        }

        /// <summary>
        /// Same selection as getPreis1 over the same dates, returning the second price of the
        /// chosen tier; 0 when no tier applies.
        /// </summary>
        public double getPreis2(DateTime dtVal)
        {
            double ret = 0;

            if (!abdatum1.Equals(System.DateTime.MinValue)
            && !abdatum1.Equals(Util.getMinDate())
            && abdatum1.CompareTo(dtVal) <= 0)
                ret = preis12;
            if (!abdatum2.Equals(System.DateTime.MinValue)
            && !abdatum2.Equals(Util.getMinDate())
            && abdatum2.CompareTo(dtVal) <= 0)
                ret = preis22;
            if (!abdatum3.Equals(System.DateTime.MinValue)
            && !abdatum3.Equals(Util.getMinDate())
            && abdatum3.CompareTo(dtVal) <= 0)
                ret = preis32;

            return ret;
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
        public string Kuerzel
        {
            get { return kuerzel; }
            set { kuerzel = value; }
        }
        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }
        public string Bezeichnung2
        {
            get { return bezeichnung2; }
            set { bezeichnung2 = value; }
        }
        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }
        public int LastchangeUser
        {
            get { return lastchangeuser; }
            set { lastchangeuser = value; }
        }
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        public int Standard
        {
            get { return standard; }
            set { standard = value; }
        }
        public DateTime AbDatum1
        {
            get { return abdatum1; }
            set { abdatum1 = value; }
        }
        public double Preis1
        {
            get { return preis1; }
            set { preis1 = value; }
        }
        /// <summary>
        /// Second price of tier 1, returned by getPreis2 when tier 1 is chosen.
        /// </summary>
        public double Preis12
        {
            get { return preis12; }
            set { preis12 = value; }
        }
        public DateTime AbDatum2
        {
            get { return abdatum2; }
            set { abdatum2 = value; }
        }
        public double Preis2
        {
            get { return preis2; }
            set { preis2 = value; }
        }
        public double Preis22
        {
            get { return preis22; }
            set { preis22 = value; }
        }
        public DateTime AbDatum3
        {
            get { return abdatum3; }
            set { abdatum3 = value; }
        }
        public double Preis3
        {
            get { return preis3; }
            set { preis3 = value; }
        }
        public double Preis32
        {
            get { return preis32; }
            set { preis32 = value; }
        }
        public int Konto
        {
            get { return konto; }
            set { konto = value; }
        }
        public int Konto2
        {
            get { return konto2; }
            set { konto2 = value; }
        }
        public int Morgens
        {
            get { return morgens; }
            set { morgens = value; }
        }
        public int Mittags
        {
            get { return mittags; }
            set { mittags = value; }
        }
        public int Nachmittags
        {
            get { return nachmittags; }
            set { nachmittags = value; }
        }
        public int Abends
        {
            get { return abends; }
            set { abends = value; }
        }
        public string OtaKonfig
        {
            get { return otakonfig; }
            set { otakonfig = value; }
        }
    }
    #endregion
}
