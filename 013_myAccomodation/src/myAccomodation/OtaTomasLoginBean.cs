/*
 * Reads and writes otaTomasLogin rows through the bean's own database object, built from the
 * passed connection string. Every read returns only rows whose status equals
 * Constants.STATUS_GUELTIG. save uses getOtaLogin to choose between update and insert, so a row
 * with any other status is not found and save inserts a new row instead of updating it. Null
 * debuglog and debugvz columns fall back to 0 and a fixed default path, the same defaults an
 * OtaTomasLoginStruct starts with.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class OtaTomasLoginBean
    {
        private database m_db = null;

        private string TABLENAME = "otaTomasLogin";


        public OtaTomasLoginBean(database db)
        {
            m_db = new database(db.getConnectionString());

        }

        ~OtaTomasLoginBean()
        {
            if (m_db != null) { m_db.Close(); }
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }

        /// <summary>
        /// Returns the row with this id only when its status is STATUS_GUELTIG, and null otherwise.
        /// All columns other than the two debug columns are cast directly and must hold values.
        /// </summary>
        public OtaTomasLoginStruct getOtaLogin(int id)
        {
            OtaTomasLoginStruct s = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status="+Constants.STATUS_GUELTIG.ToString() + " and id = " + id.ToString()));

            if (fdh.check())
            {

               s = new OtaTomasLoginStruct();
                s.Id = (int)fdh.get("id");
                s.MandantId = (int)fdh.get("mandantid");
                s.AgentDutyCode = (string)fdh.get("agentdutycode");
                s.Mandant = (string)fdh.get("mandant");
                s.Benutzer = (string)fdh.get("benutzer");
                s.Passwort = (string)fdh.get("passwort");
                s.Status = (int)fdh.get("status");
                s.Lastchange = (DateTime)fdh.get("lastchange");
                s.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
                // Only the two debug columns are checked for null; a null leaves debuglog at 0 and
                // debugvz at the default path.
                s.DebugLog = fdh.get("debuglog") != null ? (int)fdh.get("debuglog") : 0;
                s.DebugVz = fdh.get("debugvz") != null ? (string)fdh.get("debugvz") : "c:\\tmp";

            }
            return s;
        }
        /// <summary>
        /// Returns all rows with status STATUS_GUELTIG, in the order the database returns them, or
        /// an empty list when there are none.
        /// </summary>
        public List<OtaTomasLoginStruct> getOtaLogins()
        {
            List<OtaTomasLoginStruct> list = new List<OtaTomasLoginStruct>();
            OtaTomasLoginStruct s = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status = " + Constants.STATUS_GUELTIG.ToString()));
            if (fdh.check())
            {
                 do
                {
                    s = new OtaTomasLoginStruct();
                    s.Id = (int)fdh.get("id");
                    s.MandantId = (int)fdh.get("mandantid");
                    s.AgentDutyCode = (string)fdh.get("agentdutycode");
                    s.Mandant = (string)fdh.get("mandant");
                    s.Benutzer = (string)fdh.get("benutzer");
                    s.Passwort = (string)fdh.get("passwort");
                    s.Status = (int)fdh.get("status");
                    s.Lastchange = (DateTime)fdh.get("lastchange");
                    s.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
                    s.DebugLog = fdh.get("debuglog") != null ? (int)fdh.get("debuglog") : 0;
                    s.DebugVz = fdh.get("debugvz") != null ? (string)fdh.get("debugvz") : "c:\\tmp";
                    list.Add(s);

                } while (fdh.next());
            }
            return list;
        }
        /// <summary>
        /// When several valid rows share the mandantid, only the first one read is returned; null
        /// comes back when there is none.
        /// </summary>
        public OtaTomasLoginStruct getOtaLoginOnMandantid(int mandantid)
        {
            OtaTomasLoginStruct s = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG.ToString() + " and mandantid = {0}", mandantid)));
            if (fdh.check())
            {
                s = new OtaTomasLoginStruct();
                s.Id = (int)fdh.get("id");
                s.MandantId = (int)fdh.get("mandantid");
                s.AgentDutyCode = (string)fdh.get("agentdutycode");
                s.Mandant = (string)fdh.get("mandant");
                s.Benutzer = (string)fdh.get("benutzer");
                s.Passwort = (string)fdh.get("passwort");
                s.Status = (int)fdh.get("status");
                s.Lastchange = (DateTime)fdh.get("lastchange");
                s.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
                s.DebugLog = fdh.get("debuglog") != null ? (int)fdh.get("debuglog") : 0;
                s.DebugVz = fdh.get("debugvz") != null ? (string)fdh.get("debugvz") : "c:\\tmp";

            }
            return s;
        }

          /// <summary>
          /// Updates the row keyed by newdata.Id when getOtaLogin finds it, and inserts otherwise.
          /// The insert does not write the new id back into newdata, unlike
          /// OtaTomasMappingBean.save, so a second save of the same object inserts again. The ten
          /// values are placed by index and must line up with the column names.
          /// </summary>
          public bool save(OtaTomasLoginStruct newdata)
        {
            bool _ret = false;

            dbfield[] _stringfields = null;

            if (getOtaLogin(newdata.Id)!=null)
            {
                keytype[] kt = Util.getKeyField("id", newdata.Id);
                _stringfields =
                    Util.getDbFields(10, new string[] { "mandantid", "agentdutycode", "mandant", "benutzer", "passwort","status", "lastchange", "lastchangeuserid", "debuglog","debugvz" }, null);

                _stringfields[0].setValue(newdata.MandantId);
                _stringfields[1].setValue(newdata.AgentDutyCode);
                _stringfields[2].setValue(newdata.Mandant);
                _stringfields[3].setValue(newdata.Benutzer);
                _stringfields[4].setValue(newdata.Passwort);
                _stringfields[5].setValue(newdata.Status);
                _stringfields[6].setValue(newdata.Lastchange);
                _stringfields[7].setValue(newdata.Lastchangeuserid);
                _stringfields[8].setValue(newdata.DebugLog);
                _stringfields[9].setValue(newdata.DebugVz);

                _ret = m_db.update(TABLENAME, _stringfields, kt);
            }
            else
            {
               
                _stringfields = Util.getDbFields(10, new string[] { "mandantid", "agentdutycode", "mandant", "benutzer", "passwort", "status", "lastchange", "lastchangeuserid", "debuglog", "debugvz" }, null);
                _stringfields[0].setValue(newdata.MandantId);
                _stringfields[1].setValue(newdata.AgentDutyCode);
                _stringfields[2].setValue(newdata.Mandant);
                _stringfields[3].setValue(newdata.Benutzer);
                _stringfields[4].setValue(newdata.Passwort);
                _stringfields[5].setValue(newdata.Status);
                _stringfields[6].setValue(newdata.Lastchange);
                _stringfields[7].setValue(newdata.Lastchangeuserid);
                _stringfields[8].setValue(newdata.DebugLog);
                _stringfields[9].setValue(newdata.DebugVz);

                _ret = m_db.save(TABLENAME, _stringfields);
            }

            return _ret;
        }
    }
}
