/*
 * Reads and writes rows of several tables that link internal records to external systems
 * (extSystem/extId): conditions, login data, and mappings. Each Bean opens its own database
 * connection from the connection string it is given and closes it in its finalizer. Reads wrap a
 * select in FormDataHandler and fill a Struct column by column. Writes build a dbfield array whose
 * order must match a column-name array, then call update when a row with the key is found and save
 * (insert) otherwise. OtaKonditionenBean uses OtaMappingBean to turn one source condition into
 * queued rows with status 0, which setTransferedIds or setTransfered later set to status 1.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation {

  /// <summary>
  /// One row of the otaKonditionen table; the Bean reads these from status-0 rows and writes them
  /// back unchanged through save.
  /// </summary>
  public class OtaKonditionenStruct {
    private int id, mandantid, leistungid, wert, status, lastchangeuserid;
    /// <summary>
    /// Strings start as "" and dates as DateTime.MinValue, so a record built by hand has no null
    /// string and a recognisable unset date.
    /// </summary>
    private string extSystem = "", extId = "", bereich = "";
    private DateTime dtVon = DateTime.MinValue, dtBis = DateTime.MinValue, lastchange = DateTime.MinValue;
    private string rateplancode = "";
    public OtaKonditionenStruct() {
    }

    public int Id { get => id; set => id = value; }
    public int MandantId { get => mandantid; set => mandantid = value; }
    public string ExtSystem { get => extSystem; set => extSystem = value; }
    public string ExtId { get => extId; set => extId = value; }
    public int LeistungId { get => leistungid; set => leistungid = value; }
    public string Bereich { get => bereich; set => bereich = value; }
    public DateTime Von { get => dtVon; set => dtVon = value; }
    public DateTime Bis { get => dtBis; set => dtBis = value; }
    public int Wert { get => wert; set => wert = value; }
    public int Status { get => status; set => status = value; }
    public DateTime Lastchange { get => lastchange; set => lastchange = value; }
    public int Lastchangeuserid { get => lastchangeuserid; set => lastchangeuserid = value; }
    public string RatePlanCode { get => rateplancode; set => rateplancode = value; }
  }

  /// <summary>
  /// Reads, writes and marks as transferred the rows of otaKonditionen, and fans a source condition
  /// out over its external mappings.
  /// </summary>
  public class OtaKonditionenBean {
    private database m_db;
    private String TABLENAME = "otaKonditionen";

    /// <summary>
    /// Only the connection string is taken from db, so this Bean holds a separate connection from
    /// the caller's and from every other Bean built from the same db.
    /// </summary>
    public OtaKonditionenBean(database db) {
      m_db = new database(db.getConnectionString());
    }  //OtaKonditionenBean.OtaKonditionenBean

    /// <summary>
    /// The finalizer is the only place the connection is closed, so it stays open until the garbage
    /// collector runs this.
    /// </summary>
    ~OtaKonditionenBean() {
      if (m_db != null)
        m_db.Close();
    } //OtaKonditionenBean.~OtaKonditionenBean

    /// <summary>
    /// Sends one update per record, keyed only by Id; the other fields of each record are ignored
    /// and an empty list runs no statement.
    /// </summary>
    public void setTransfered(List<OtaKonditionenStruct> list) {
      foreach(OtaKonditionenStruct okonds in list) {
        // The lastchange text is the current local date and time formatted by the current culture,
        // so the database must be able to parse that format; DateTime.Now is read twice, once per
        // part.
        String s = string.Format("update {0} set status=1,lastchange = '{2} {3}' where id = {1}",TABLENAME, okonds.Id,DateTime.Now.ToShortDateString(),DateTime.Now.ToLongTimeString());
        m_db.execute(s);
      }
    } //OtaKonditionenBean.setTransfered

    /// <summary>
    /// Same update as setTransfered, for callers that hold only the ids.
    /// </summary>
    public void setTransferedIds(List<int> list) {
      foreach (int oId in list) {
        String s = string.Format("update {0} set status=1,lastchange = '{2} {3}' where id = {1}", TABLENAME, oId, DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString());
        m_db.execute(s);
      }
    } //OtaKonditionenBean.setTransferedIds

    /// <summary>
    /// Returns the not-yet-transferred rows (status 0) of one mandant and external system, sorted
    /// by extId; the list is empty, never null, when nothing matches.
    /// </summary>
    public List<OtaKonditionenStruct> getOtaKonditionen(int mandantId, String extSystem) {
      List<OtaKonditionenStruct> list = new List<OtaKonditionenStruct>();
      OtaKonditionenStruct rec = null;
      // A null extSystem is searched as an empty string, and single quotes are doubled so a value
      // such as O'Hara stays inside the string literal.
      String sSql = "select * from " + TABLENAME + " where mandantId = " + mandantId.ToString() + " and extSystem='" + (extSystem ?? "").Replace("'", "''") + "' and status=0 order by extId";
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
      // check() gates the read of the first row; the do/while then reads the current row before
      // next() moves on, so no row is skipped.
      if (fdh.check()) {
        do {
          rec = new OtaKonditionenStruct();
          rec.Wert = (int)fdh.get("wert");
          rec.Bis = (DateTime)fdh.get("bis");
          rec.ExtId = (string)fdh.get("extId");
          rec.ExtSystem = (string)fdh.get("extSystem");
          rec.RatePlanCode = (string)fdh.get("rateplancode");
          rec.Id = (int)fdh.get("id");
          rec.Lastchange = (DateTime)fdh.get("lastchange");
          rec.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
          rec.LeistungId = (int)fdh.get("leistungid");
          rec.Bereich = (string)fdh.get("bereich");
          rec.MandantId = (int)fdh.get("mandantid");
          rec.Status = (int)fdh.get("status");
          rec.Von = (DateTime)fdh.get("von");
          list.Add(rec);
        } while (fdh.next());
      }
      return list;
    } //OtaKonditionenBean.getOtaKonditionen

    /// <summary>
    /// Returns null when no row has this id; otherwise only the first row is read.
    /// </summary>
    public OtaKonditionenStruct getOtaKondition(int id) {
      OtaKonditionenStruct rec = null;
      String sSql = "select * from " + TABLENAME + " where id = " + id.ToString();
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
      if (fdh.check()) {
        rec = new OtaKonditionenStruct();
        rec.Wert = (int)fdh.get("wert");
        rec.Bis = (DateTime)fdh.get("bis");
        rec.ExtId = (string)fdh.get("extId");
        rec.ExtSystem = (string)fdh.get("extSystem");
        rec.RatePlanCode = (string)fdh.get("rateplancode");
        rec.Id = (int)fdh.get("id");
        rec.Lastchange = (DateTime)fdh.get("lastchange");
        rec.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
        rec.LeistungId = (int)fdh.get("leistungid");
        rec.Bereich = (string)fdh.get("bereich");
        rec.MandantId = (int)fdh.get("mandantid");
        rec.Status = (int)fdh.get("status");
        rec.Von = (DateTime)fdh.get("von");
      }
      return rec;
    } //OtaKonditionenBean.getOtaKondition

    /// <summary>
    /// With id 0 the overload below never looks up an existing row, so this call always inserts a
    /// new row.
    /// </summary>
    public Boolean save(OtaKonditionenStruct newdata) {
      return save(newdata,0);
    }

    /// <summary>
    /// Turns one source condition into otaKonditionen rows: one pass per mapping found for its
    /// Leistungid, and within a mapping either one row per matching rate plan or, with no rate-plan
    /// entries for that external system, a single row. Returns false if any insert fails but keeps
    /// going; it returns true when no mapping exists or nothing matches.
    /// </summary>
    public Boolean save(KonditionenStruct newdata, int dUserId) {
      Boolean bReturn = true;
      OtaMappingBean mbean = new OtaMappingBean(m_db);
      OtaMappingLogiesBean olbean = new OtaMappingLogiesBean(m_db);
      LogieBean lbean = new LogieBean(m_db);
      List<OtaMappingStruct> maplist = mbean.getMappingOnLeistungid(newdata.Leistungid);
      foreach (OtaMappingStruct mapping in maplist) {
        // Each new row starts with Id 0 and status 0, so it is inserted as new and later returned
        // by getOtaKonditionen as pending.
        if (mapping != null) {
          OtaKonditionenStruct okond = new OtaKonditionenStruct();
          okond.Bereich = newdata.Bereich;
          okond.Bis = newdata.Bis;
          okond.Id = 0;
          okond.Lastchange = DateTime.Now;
          okond.Lastchangeuserid = dUserId;
          okond.LeistungId = newdata.Leistungid;
          okond.MandantId = newdata.Mandantid;
          okond.Status = 0;
          okond.Von = newdata.Von;
          okond.Wert = newdata.Wert;
          okond.ExtId = mapping.ExtId;
          okond.ExtSystem = mapping.ExtSystem;
          
          // Reset for every mapping, since okond is rebuilt per mapping but RatePlanCode is only
          // set inside the rate-plan loop below.
          okond.RatePlanCode = "";

          // Rate-plan entries are looked up by external system only, not by mandant or mapping id.
          List<OtaMappingLogiesStruct> mologlist = olbean.getList(mapping.ExtSystem);
          if (mologlist != null && mologlist.Count > 0) {
            foreach (OtaMappingLogiesStruct mologrec in mologlist) {
              // An empty RatePlanCode on the source takes every entry; a set one takes only the
              // entry whose ExtId equals it exactly. For example, with entries A and B and source
              // code B, only B is written; with source code "", both are.
              if (newdata.RatePlanCode.Length <= 0 || (newdata.RatePlanCode.Equals(mologrec.ExtId))) {
                // Entries whose logie record cannot be loaded are skipped without affecting the
                // return value.
                LogieStruct logie = lbean.getLogie(mologrec.LogieId);
                if (logie != null) {
                  okond.RatePlanCode = mologrec.ExtId;
                  // The same okond instance is reused for every matching entry, with only
                  // RatePlanCode changed before each insert.
                  if (!save(okond, 0))
                    bReturn = false;
                }
              }
            }
          } else {
            // With no rate-plan entries for this external system, a single row with an empty
            // RatePlanCode is written.
            if (!save(okond, 0))
              bReturn = false;
          }
        } //if (mapping!=null)
      }
      return bReturn;
    }

    /// <summary>
    /// The id argument, not newdata.Id, decides the path: id &gt; 0 with an existing row updates
    /// that row; any other case inserts, so id 0 or an unknown id always adds a row.
    /// </summary>
    public Boolean save(OtaKonditionenStruct newdata, int id) {
      Boolean bReturn = false;
      dbfield[] fields = null;
      OtaKonditionenStruct rec = null;
      if (id > 0) {
        rec = getOtaKondition(id);
      }
      if (rec != null) {
        keytype[] keys = Util.getKeyField("id", id);
        // Each fields[i] must match the i-th column name, and the count 12 must match the length
        // of the array; adding a column means changing all three in both branches.
        fields = Util.getDbFields(12, new string[] { "mandantid", "extSystem", "extId", "leistungid", "bereich", "von", "bis", "wert", "status", "lastchange", "lastchangeuserid", "rateplancode" }, null);
        fields[0].setValue(newdata.MandantId);
        fields[1].setValue(newdata.ExtSystem);
        fields[2].setValue(newdata.ExtId);
        fields[3].setValue(newdata.LeistungId);
        fields[4].setValue(newdata.Bereich);
        fields[5].setValue(newdata.Von);
        fields[6].setValue(newdata.Bis);
        fields[7].setValue(newdata.Wert);
        fields[8].setValue(newdata.Status);
        fields[9].setValue(newdata.Lastchange);
        fields[10].setValue(newdata.Lastchangeuserid);
        fields[11].setValue(newdata.RatePlanCode);
        // update replaces every listed column of the row keyed by id with newdata's values,
        // including status and lastchange.
        bReturn = m_db.update(TABLENAME, fields, keys);
      } else {
        fields = Util.getDbFields(12, new string[] { "mandantid", "extSystem", "extId", "leistungid", "bereich", "von", "bis", "wert", "status", "lastchange", "lastchangeuserid", "rateplancode" }, null);
        fields[0].setValue(newdata.MandantId);
        fields[1].setValue(newdata.ExtSystem);
        fields[2].setValue(newdata.ExtId);
        fields[3].setValue(newdata.LeistungId);
        fields[4].setValue(newdata.Bereich);
        fields[5].setValue(newdata.Von);
        fields[6].setValue(newdata.Bis);
        fields[7].setValue(newdata.Wert);
        fields[8].setValue(newdata.Status);
        fields[9].setValue(newdata.Lastchange);
        fields[10].setValue(newdata.Lastchangeuserid);
        fields[11].setValue(newdata.RatePlanCode);
        // Unlike OtaMappingBean.save, the new id is not written back into newdata after the
        // insert.
        bReturn = m_db.save(TABLENAME, fields);
      }
      return bReturn;
    }

    /// <summary>
    /// Reports the error stored on this Bean's own connection, which is the one used by the queries
    /// and writes above.
    /// </summary>
    public String getLastError() {
      return m_db.getLastError();
    }
  } // OtaKonditionenBean

  /// <summary>
  /// Plain holder with six fields; its strings start as null because no initial value is set.
  /// </summary>
  public class OtaLeistungenStruct {
    private int katid, anzahl, typcodeid;
    private string bezeichnung, typname, typcode;

    public OtaLeistungenStruct() {
    }
    
    public int KatId { get => katid; set => katid = value; }
    public int TypeCodeId { get => typcodeid; set => typcodeid = value; }
    public int Anzahl { get => anzahl; set => anzahl = value; }
    public string Bezeichnung { get => bezeichnung; set => bezeichnung = value; }
    public string TypName { get => typname; set => typname = value; }
    public string TypCode { get => typcode; set => typcode = value; }
  }

  public class OtaLeistungenBean {

    public OtaLeistungenBean() { 
    }
  }

  /// <summary>
  /// One row of otaloginDRATATRA; RequestorPassword maps to the column requestorpwd.
  /// </summary>
  public class OtaLoginDRATATRAStruct {
    private int id, mandantid, status, lastchangeuserid;
    private string agentdutycode = "", agentsine = "", hotelcode = "", requestorid = "", requestorname = "", requestorpassword = "";
    private DateTime lastchange = DateTime.MinValue;
    public OtaLoginDRATATRAStruct() {
    }

    public int Id { get => id; set => id = value; }
    public int MandantId { get => mandantid; set => mandantid = value; }
    public string AgentDutyCode { get => agentdutycode; set => agentdutycode = value; }
    public string AgentSine { get => agentsine; set => agentsine = value; }
    public string HotelCode { get => hotelcode; set => hotelcode = value; }
    public string RequestorID { get => requestorid; set => requestorid = value; }
    public string RequestorName { get => requestorname; set => requestorname = value; }
    public string RequestorPassword { get => requestorpassword; set => requestorpassword = value; }
    public int Status { get => status; set => status = value; }
    public DateTime Lastchange { get => lastchange; set => lastchange = value; }
    public int Lastchangeuserid { get => lastchangeuserid; set => lastchangeuserid = value; }
  }

  /// <summary>
  /// Reads and writes otaloginDRATATRA; every read is limited to rows whose status equals
  /// Constants.STATUS_GUELTIG.
  /// </summary>
  public class OtaLoginDRATATRABean {
    private database m_db;
    private String TABLENAME = "otaloginDRATATRA";

    public OtaLoginDRATATRABean(database db) {
      m_db = new database(db.getConnectionString());
    } //OtaLoginDRATATRABean

    ~OtaLoginDRATATRABean() {
      if (m_db != null)
        m_db.Close();
    } // ~OtaLoginDRATATRABean

    /// <summary>
    /// Returns null both when no row has this id and when the row exists with a different status.
    /// </summary>
    public OtaLoginDRATATRAStruct getOtaLogin(int id) {
      OtaLoginDRATATRAStruct rec = null;
      String sSql = "select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG.ToString() + " and id = " + id.ToString();
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
      if (fdh.check()) {
        rec = getRecord(fdh);
      }
      return rec;
    } //getOtaLogin

    /// <summary>
    /// Fills a record from the row fdh currently points at; callers must have checked fdh first,
    /// and the column names here must match those written by save.
    /// </summary>
    private OtaLoginDRATATRAStruct getRecord(FormDataHandler fdh) {
      OtaLoginDRATATRAStruct rec = new OtaLoginDRATATRAStruct();
      rec.Id = (int)fdh.get("id");
      rec.MandantId = (int)fdh.get("mandantid");
      rec.AgentDutyCode = (string)fdh.get("agentdutycode");
      rec.AgentSine = (string)fdh.get("agentsine");
      rec.HotelCode = (string)fdh.get("hotelcode");
      rec.RequestorID = (string)fdh.get("requestorid");
      rec.RequestorName = (string)fdh.get("requestorname");
      rec.RequestorPassword = (string)fdh.get("requestorpwd");
      rec.Status = (int)fdh.get("status");
      rec.Lastchange = (DateTime)fdh.get("lastchange");
      rec.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
      return rec;
    } //getRecord

    /// <summary>
    /// Returns every row with status STATUS_GUELTIG, or an empty list.
    /// </summary>
    public List<OtaLoginDRATATRAStruct> getOtaLogins() {
      List<OtaLoginDRATATRAStruct> list = new List<OtaLoginDRATATRAStruct>();
      String sSql = "select * from " + TABLENAME + " where status = " + Constants.STATUS_GUELTIG.ToString();
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
      if (fdh.check()) {
        do {
          list.Add(getRecord(fdh));
        } while (fdh.next());
      }
      return list;
    } //getOtaLogins

    /// <summary>
    /// If several valid rows share the mandant, only the first one returned by the database is
    /// used.
    /// </summary>
    public OtaLoginDRATATRAStruct getOtaLoginOnMandantid(int mandantid) {
      OtaLoginDRATATRAStruct rec = null;
      String s = string.Format("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG.ToString() + " and mandantid = {0}", mandantid);
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(s));
      if (fdh.check()) {
        rec = getRecord(fdh);
      }
      return rec;
    } //getOtaLoginOnMandantid

    /// <summary>
    /// Existence is tested through getOtaLogin, which sees only valid-status rows, so a record
    /// whose stored row has another status takes the insert path and adds a second row instead of
    /// updating.
    /// </summary>
    public Boolean save(OtaLoginDRATATRAStruct newdata) {
      Boolean bReturn = false;
      if (getOtaLogin(newdata.Id) != null) {
        keytype[] keys = Util.getKeyField("id", newdata.Id);
        // Ten values in the order of the ten column names; both branches must stay in step.
        dbfield[] fields = Util.getDbFields(10, new string[] { "mandantid", "agentdutycode", "agentsine", "hotelcode", "requestorid", "requestorname", "requestorpwd", "status", "lastchange", "lastchangeuserid" }, null);
        fields[0].setValue(newdata.MandantId);
        fields[1].setValue(newdata.AgentDutyCode);
        fields[2].setValue(newdata.AgentSine);
        fields[3].setValue(newdata.HotelCode);
        fields[4].setValue(newdata.RequestorID);
        fields[5].setValue(newdata.RequestorName);
        fields[6].setValue(newdata.RequestorPassword);
        fields[7].setValue(newdata.Status);
        fields[8].setValue(newdata.Lastchange);
        fields[9].setValue(newdata.Lastchangeuserid);
        bReturn = m_db.update(TABLENAME, fields, keys);
      } else {
        dbfield[] fields = Util.getDbFields(10, new string[] { "mandantid", "agentdutycode", "agentsine", "hotelcode", "requestorid", "requestorname", "requestorpwd", "status", "lastchange", "lastchangeuserid" }, null);
        fields[0].setValue(newdata.MandantId);
        fields[1].setValue(newdata.AgentDutyCode);
        fields[2].setValue(newdata.AgentSine);
        fields[3].setValue(newdata.HotelCode);
        fields[4].setValue(newdata.RequestorID);
        fields[5].setValue(newdata.RequestorName);
        fields[6].setValue(newdata.RequestorPassword);
        fields[7].setValue(newdata.Status);
        fields[8].setValue(newdata.Lastchange);
        fields[9].setValue(newdata.Lastchangeuserid);
        bReturn = m_db.save(TABLENAME, fields);
      }
      return bReturn;
    } //save

  } //OtaLoginDRATATRABean

  /// <summary>
  /// Plain holder for login name, house name and the user and house ids; it is not read from or
  /// written to a table by any code here.
  /// </summary>
  public class OtaLoginStruct {
    private String kennung, hausname;
    private int userid, hausid;
    public OtaLoginStruct() {
    }

    public string Kennung { get => kennung; set => kennung = value; }
    public string Hausname { get => hausname; set => hausname = value; }
    public int UserId { get => userid; set => userid = value; }
    public int HausId { get => hausid; set => hausid = value; }
  }

  /// <summary>
  /// One row of otaloginEvlerex; strings start as "" and lastchange as DateTime.MinValue.
  /// </summary>
  public class OtaLoginEvlerexStruct {
    private int id, mandantid, userid, hausid, status, lastchangeuserid;
    private String kennung = "", hausname = "";
    private DateTime lastchange = DateTime.MinValue;

    public OtaLoginEvlerexStruct() {
    }

    public int Id { get => id; set => id = value; }
    public int MandantId { get => mandantid; set => mandantid = value; }
    public string Hausname { get => hausname; set => hausname = value; }
    public int UserId { get => userid; set => userid = value; }
    public int HausId { get => hausid; set => hausid = value; }
    public string Kennung { get => kennung; set => kennung = value; }
    public int Status { get => status; set => status = value; }
    public DateTime Lastchange { get => lastchange; set => lastchange = value; }
    public int Lastchangeuserid { get => lastchangeuserid; set => lastchangeuserid = value; }
  } //OtaLoginEvlerexStruct

  /// <summary>
  /// Reads and writes otaloginEvlerex with the same status filter and update-or-insert rule as
  /// OtaLoginDRATATRABean, mapping rows inline rather than through a shared helper.
  /// </summary>
  public class OtaLoginEvlerexBean {
    private database m_db;
    private String TABLENAME = "otaloginEvlerex";

    public OtaLoginEvlerexBean(database db) {
      m_db = new database(db.getConnectionString());
    } //OtaLoginEvlerexBean

    ~OtaLoginEvlerexBean() {
      if (m_db != null)
        m_db.Close();
    } // ~OtaLoginEvlerexBean

    /// <summary>
    /// Returns null when no row with this id has status STATUS_GUELTIG.
    /// </summary>
    public OtaLoginEvlerexStruct getOtaLogin(int id) {
      OtaLoginEvlerexStruct rec = null;
      String sSql = "select * from " + TABLENAME + " where status="+Constants.STATUS_GUELTIG.ToString()+" and id = " + id.ToString();
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
      if (fdh.check()) {
        rec = new OtaLoginEvlerexStruct();
        rec.Id = (int)fdh.get("id");
        rec.MandantId = (int)fdh.get("mandantid");
        rec.Hausname = (string)fdh.get("hausname");
        rec.UserId = (int)fdh.get("userid");
        rec.HausId = (int)fdh.get("hausid");
        rec.Kennung = (string)fdh.get("kennung");
        rec.Status = (int)fdh.get("status");
        rec.Lastchange = (DateTime)fdh.get("lastchange");
        rec.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
      }
      return rec;
    } //getOtaLogin

    /// <summary>
    /// Reads every valid row into a new record; the list is empty when none match.
    /// </summary>
    public List<OtaLoginEvlerexStruct> getOtaLogins() {
      List<OtaLoginEvlerexStruct> list = new List<OtaLoginEvlerexStruct>();
      OtaLoginEvlerexStruct rec = null;
      String sSql = "select * from " + TABLENAME + " where status = "+Constants.STATUS_GUELTIG.ToString();
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
      if (fdh.check()) {
        do {
          rec = new OtaLoginEvlerexStruct();
          rec.Id = (int)fdh.get("id");
          rec.MandantId = (int)fdh.get("mandantid");
          rec.Hausname = (string)fdh.get("hausname");
          rec.UserId = (int)fdh.get("userid");
          rec.HausId = (int)fdh.get("hausid");
          rec.Kennung = (string)fdh.get("kennung");
          rec.Status = (int)fdh.get("status");
          rec.Lastchange = (DateTime)fdh.get("lastchange");
          rec.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
          list.Add(rec);
        } while (fdh.next());
      }
      return list;
    } //getOtaLogins

    /// <summary>
    /// Returns only the first valid row of the mandant, or null.
    /// </summary>
    public OtaLoginEvlerexStruct getOtaLoginOnMandantid(int mandantid) {
      OtaLoginEvlerexStruct rec = null;
      String s = string.Format("select * from " + TABLENAME + " where status="+Constants.STATUS_GUELTIG.ToString()+" and mandantid = {0}" ,mandantid);
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(s));
      if (fdh.check()) {
        rec = new OtaLoginEvlerexStruct();
        rec.Id = (int)fdh.get("id");
        rec.MandantId = (int)fdh.get("mandantid");
        rec.Hausname = (string)fdh.get("hausname");
        rec.UserId = (int)fdh.get("userid");
        rec.HausId = (int)fdh.get("hausid");
        rec.Kennung = (string)fdh.get("kennung");
        rec.Status = (int)fdh.get("status");
        rec.Lastchange = (DateTime)fdh.get("lastchange");
        rec.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
      }
      return rec;
    } //getOtaLoginOnMandantid

    public Boolean save(OtaLoginEvlerexStruct newdata) {
      Boolean bReturn = false;
      // Because getOtaLogin filters by status, a record whose row has another status is inserted
      // as a new row.
      if (getOtaLogin(newdata.Id) != null) {
        keytype[] keys = Util.getKeyField("id", newdata.Id);
        // Eight values in the order of the eight column names; keep the update and insert lists
        // the same.
        dbfield[] fields = Util.getDbFields(8, new string[] { "mandantid", "hausname", "userid", "hausid", "kennung", "status", "lastchange", "lastchangeuserid" }, null);
        fields[0].setValue(newdata.MandantId);
        fields[1].setValue(newdata.Hausname);
        fields[2].setValue(newdata.UserId);
        fields[3].setValue(newdata.HausId);
        fields[4].setValue(newdata.Kennung);
        fields[5].setValue(newdata.Status);
        fields[6].setValue(newdata.Lastchange);
        fields[7].setValue(newdata.Lastchangeuserid);
        bReturn = m_db.update(TABLENAME, fields, keys);
      } else {
        dbfield[] fields = Util.getDbFields(8, new string[] { "mandantid", "hausname", "userid", "hausid", "kennung", "status", "lastchange", "lastchangeuserid" }, null);
        fields[0].setValue(newdata.MandantId);
        fields[1].setValue(newdata.Hausname);
        fields[2].setValue(newdata.UserId);
        fields[3].setValue(newdata.HausId);
        fields[4].setValue(newdata.Kennung);
        fields[5].setValue(newdata.Status);
        fields[6].setValue(newdata.Lastchange);
        fields[7].setValue(newdata.Lastchangeuserid);
        bReturn = m_db.save(TABLENAME, fields);
      }
      return bReturn;
    }

  } //OtaLoginEvlerexBean

  /// <summary>
  /// One row of otamapping, linking an internal leistungid to an external system and id with its
  /// external name, count and type data.
  /// </summary>
  public class OtaMappingStruct {
    private int id, mandantid,extCount, leistungid, maxanzahl, status, lastchangeuserid;
    private string extSystem ="", extId = "", extBez="",extTypeCode="",extTypeName="";
    private DateTime lastchange = DateTime.MinValue;

    public OtaMappingStruct() {
    }

    public int Id { get => id; set => id = value; }
    public int MandantId { get => mandantid; set => mandantid = value; }
    public string ExtSystem { get => extSystem; set => extSystem = value; }
    public string ExtId { get => extId; set => extId = value; }
    public string ExtBez { get => extBez; set => extBez = value; }
    public int ExtCount { get => extCount; set => extCount = value; }
    public string ExtTypeCode { get => extTypeCode; set => extTypeCode = value; }
    public string ExtTypeName { get => extTypeName; set => extTypeName = value; }
    public int Leistungid { get => leistungid; set => leistungid = value; }
    public int Maxanzahl { get => maxanzahl; set => maxanzahl = value; }
    public int Status { get => status; set => status = value; }
    public DateTime Lastchange { get => lastchange; set => lastchange = value; }
    public int Lastchangeuserid { get => lastchangeuserid; set => lastchangeuserid = value; }
  }

  /// <summary>
  /// Reads, writes and deletes otamapping rows; OtaKonditionenBean uses getMappingOnLeistungid to
  /// find where a condition must be sent.
  /// </summary>
  public class OtaMappingBean {
    private database m_db;
    private String TABLENAME = "otamapping";

    public OtaMappingBean(database db) {
      m_db = new database(db.getConnectionString());
    } //OtaMappingBean.OtaMappingBean

    ~OtaMappingBean() {
      if (m_db != null)
        m_db.Close();
    } //OtaMappingBean.~OtaMappingBean

    /// <summary>
    /// Unlike the login Beans, no status filter is applied, so rows of any status are found.
    /// </summary>
    public OtaMappingStruct getMapping(int id) {
      OtaMappingStruct rec = null;
      String sSql = "select * from " + TABLENAME + " where id = " + id.ToString();
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
      if (fdh.check()) {
        rec = getFDH(fdh);
      }
      return rec;
    } //getMapping

    /// <summary>
    /// Shared by every read below, so the column list only has to change here; fdh must already
    /// point at a row.
    /// </summary>
    private OtaMappingStruct getFDH(FormDataHandler fdh) {
      OtaMappingStruct rec = new OtaMappingStruct();
      rec.Id = (int)fdh.get("id");
      rec.MandantId = (int)fdh.get("mandantid");
      rec.ExtSystem = (string)fdh.get("extSystem");
      rec.ExtId = (string)fdh.get("extId");
      rec.ExtBez = (string)fdh.get("extBez");
      rec.ExtCount = (int)fdh.get("extCount");
      rec.ExtTypeCode = (string)fdh.get("extTypeCode");
      rec.ExtTypeName = (string)fdh.get("extTypeName");
      rec.Leistungid = (int)fdh.get("leistungid");
      rec.Maxanzahl = (int)fdh.get("maxanzahl");
      rec.Status = (int)fdh.get("status");
      rec.Lastchange = (DateTime)fdh.get("lastchange");
      rec.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
      return rec;
    } //getFDH

    /// <summary>
    /// Returns all mappings of one leistungid, of any status, in database order; empty when there
    /// are none.
    /// </summary>
    public List<OtaMappingStruct> getMappingOnLeistungid(int leistungid) {
      List<OtaMappingStruct> list = new List<OtaMappingStruct>();
      String sSql = "select * from " + TABLENAME + " where leistungid = " + leistungid.ToString();
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
      if (fdh.check()) {
        do {
          list.Add(getFDH(fdh));
        } while (fdh.next());
      }
      return list;
    } //getMappingOnLeistungid

    public OtaMappingStruct getMapping(String extSystem, String extId) {
      OtaMappingStruct rec = null;
      // Null arguments are searched as empty strings, and single quotes are doubled before they
      // are placed in the literals.
      String sSql = string.Format("select * from " + TABLENAME + " where extSystem = '{0}' and extId = '{1}'", (extSystem ?? "").Replace("'", "''"), (extId ?? "").Replace("'", "''"));
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
      if (fdh.check()) {
        rec = getFDH(fdh);
      }
      return rec;
    } //getMapping

    /// <summary>
    /// Returns every mapping of one external system, or an empty list.
    /// </summary>
    public List<OtaMappingStruct> getList(String extSystem) {
      List<OtaMappingStruct> list = new List<OtaMappingStruct>();
      String sSql = string.Format("select * from " + TABLENAME + " where extSystem = '{0}'", (extSystem ?? "").Replace("'", "''"));
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sSql));
      if (fdh.check()) {
        do {
          list.Add(getFDH(fdh));
        } while (fdh.next());
      }
      return list;
    } //getList

    public Boolean save(OtaMappingStruct newdata) {
      Boolean bReturn = false;
      dbfield[] fields = null;
      // The update-or-insert choice uses newdata.Id through getMapping, which has no status
      // filter, so any existing row with that id is updated.
      if (getMapping(newdata.Id) != null) {
        keytype[] keys = Util.getKeyField("id", newdata.Id);
        fields = Util.getDbFields(12, new string[] { "mandantid", "extSystem", "extId", "extBez", "extCount", "extTypeCode", "extTypeName", "leistungid", "maxanzahl", "status", "lastchange", "lastchangeuserid" }, null);
        fields[0].setValue(newdata.MandantId);
        fields[1].setValue(newdata.ExtSystem);
        fields[2].setValue(newdata.ExtId);
        fields[3].setValue(newdata.ExtBez);
        fields[4].setValue(newdata.ExtCount);
        fields[5].setValue(newdata.ExtTypeCode);
        fields[6].setValue(newdata.ExtTypeName);
        fields[7].setValue(newdata.Leistungid);
        fields[8].setValue(newdata.Maxanzahl);
        fields[9].setValue(newdata.Status);
        fields[10].setValue(newdata.Lastchange);
        fields[11].setValue(newdata.Lastchangeuserid);
        bReturn = m_db.update(TABLENAME, fields, keys);
      } else {
        fields = Util.getDbFields(12, new string[] { "mandantid", "extSystem", "extId", "extBez", "extCount", "extTypeCode", "extTypeName", "leistungid", "maxanzahl", "status", "lastchange", "lastchangeuserid" }, null);
        fields[0].setValue(newdata.MandantId);
        fields[1].setValue(newdata.ExtSystem);
        fields[2].setValue(newdata.ExtId);
        fields[3].setValue(newdata.ExtBez);
        fields[4].setValue(newdata.ExtCount);
        fields[5].setValue(newdata.ExtTypeCode);
        fields[6].setValue(newdata.ExtTypeName);
        fields[7].setValue(newdata.Leistungid);
        fields[8].setValue(newdata.Maxanzahl);
        fields[9].setValue(newdata.Status);
        fields[10].setValue(newdata.Lastchange);
        fields[11].setValue(newdata.Lastchangeuserid);
        bReturn = m_db.save(TABLENAME, fields);
        // After a successful insert the new key is written back into newdata, so a second save of
        // the same object updates instead of inserting again.
        if (bReturn) {
          newdata.Id = m_db.getLastInsertedid();
        }
      }
      return bReturn;
    }

    /// <summary>
    /// Passes the key column name and the id as text; the result is whatever deleteReal reports.
    /// </summary>
    public Boolean delete(int Id) {
      return m_db.deleteReal(TABLENAME, "id", Id.ToString());
    }

  }

  /// <summary>
  /// Links an external rate-plan code (ExtId) of one external system to a logie id; read through
  /// OtaMappingLogiesBean in OtaKonditionenBean.save.
  /// </summary>
  public class OtaMappingLogiesStruct {
    public int Id { get; set; }
    public int MandantId { get; set; }
    /// <summary>
    /// As auto-properties, the strings here start as null, unlike the "" defaults of the other
    /// structs.
    /// </summary>
    public string ExtSystem { get; set; }
    public string ExtId { get; set; }
    public int LogieId { get; set; }
    public int Status { get; set; }
    public DateTime Lastchange { get; set; }
    public int Lastchangeuserid { get; set; }
    public int Preisegruppeid { get; set; }
    public string Bezeichnung { get; set; }
    public OtaMappingLogiesStruct() { }
  }
}
