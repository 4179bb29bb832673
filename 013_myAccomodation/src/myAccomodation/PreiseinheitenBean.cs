/*
 * Manages the rows of the preiseinheiten table. The list method returns only rows whose status is
 * Constants.STATUS_GUELTIG. delete does not remove a row; it sets its status to
 * Constants.STATUS_GELOESCHT, so the row drops out of the list but can still be loaded by id and
 * updated. Each instance creates its own database object from the given connection string and
 * closes it in its finalizer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class PreiseinheitenBean
    {
        database m_db = null;
        private string TABLENAME = "preiseinheiten";

        public PreiseinheitenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~PreiseinheitenBean()
        {
            if (null != m_db)
                m_db.Close();
        }

        public List<PreiseinheitenStruct> getPreiseinheiten()
        {
            List<PreiseinheitenStruct> myList = new List<PreiseinheitenStruct>();
            PreiseinheitenStruct s = null;

            // Rows whose status is anything other than Constants.STATUS_GUELTIG, including
            // soft-deleted ones, are filtered out here.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(
                string.Format("select * from {0} where status={1}",
                TABLENAME,Constants.STATUS_GUELTIG)));

            if (fdh.check()) {
                do {
                    s = new PreiseinheitenStruct();
                    s.Id = (int)fdh.get("id");
                    s.Bezeichnung = (string)fdh.get("bezeichnung");
                    // A null or DBNull lastchange is mapped to DateTime.MinValue, and a missing
                    // lastchangeuser is mapped to 0, so the nullable columns never reach a cast.
                    s.Lastchange = (fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value) ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                    s.LastchangeUser = (fdh.get("lastchangeuser") != null && fdh.get("lastchangeuser") != DBNull.Value) ? (int)fdh.get("lastchangeuser") : 0;
                    s.Status = (int)fdh.get("status");
                    myList.Add(s);
                } while (fdh.next());
            }

            return myList;
        }     
               
        public PreiseinheitenStruct getPreiseinheit(int id)
        {
            // No status filter is applied here, so a soft-deleted row is still returned. The
            // result is null only when the id does not exist.
            PreiseinheitenStruct s = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));

            if (fdh.check()) {
                s = new PreiseinheitenStruct();
                s.Id = (int)fdh.get("id");
                s.Bezeichnung = (string)fdh.get("bezeichnung");
                s.Lastchange = (fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value) ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                s.LastchangeUser = (fdh.get("lastchangeuser") != null && fdh.get("lastchangeuser") != DBNull.Value) ? (int)fdh.get("lastchangeuser") : 0;
                s.Status = (int)fdh.get("status");
            }

            return s;
        }
   

        public Boolean delete(int id)
        {
            // Here {0} is the id and {1} is the deleted status; the row itself stays in the table.
            return m_db.execute(String.Format("update " + TABLENAME + " set status={1} where id = {0}",
                id,Constants.STATUS_GELOESCHT));
        }

        public Boolean save(PreiseinheitenStruct newdata)
        {
            return (save(newdata, 0));
        }
    

        /// <summary>
        /// Updates when id &gt; 0 and a row with that id exists, whatever its status; otherwise it
        /// inserts. Lastchange, LastchangeUser and Status are written exactly as the caller sets
        /// them, so nothing here stamps the change time or user.
        /// </summary>
        public Boolean save(PreiseinheitenStruct newdata,int id)
        {
            Boolean retVal = false;

            dbfield[] fields = null;

            PreiseinheitenStruct origdat = null;

            if (id > 0)
                origdat = getPreiseinheit(id);            

            if (null != origdat) {
                keytype[] keyfield = Util.getKeyField("id", id);
                fields = Util.getDbFields(8, new String[] { "bezeichnung","lastchange","lastchangeuser","status" }, null);
                fields[0].setValue(newdata.Bezeichnung);
                fields[1].setValue(newdata.Lastchange);
                fields[2].setValue(newdata.LastchangeUser);
                fields[3].setValue(newdata.Status);    

                retVal = m_db.update(TABLENAME, fields,keyfield);
            }
            else {            
                fields = Util.getDbFields(8, new String[] { "bezeichnung", "lastchange", "lastchangeuser", "status" }, null);
                fields[0].setValue(newdata.Bezeichnung);
                fields[1].setValue(newdata.Lastchange);
                fields[2].setValue(newdata.LastchangeUser);
                fields[3].setValue(newdata.Status);  
                retVal = m_db.save(TABLENAME, fields);    

            }
            return retVal;
        }



        public String getLastError()
        {
            return m_db.getLastError();
        }


    }
}
