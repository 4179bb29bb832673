/*
 * Reads and writes the rows of the preisdetails table, each one an amount and an account (konto)
 * attached to one price row through preisid. Every instance builds its own database object from
 * the connection string of the one it is given, and its finalizer closes that object.
 * PreisBean.save rewrites a price's details in two steps: it first calls deletePreisId for the
 * price and then calls save on each detail with that detail's own Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// Preisdetails : Hier wird der Aufbau der Preiszusammensetzung verwaltet

namespace myAccomodation
{
    public class PreisdetailBean
    {
        database m_db = null;
        private string TABLENAME = "preisdetails";

        /// <summary>
        /// The caller's database is only used for its connection string, so this bean never shares
        /// or closes the caller's instance.
        /// </summary>
        public PreisdetailBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~PreisdetailBean()
        {
            if (null!=m_db)
                m_db.Close();
        }

        /// <summary>
        /// Only rows with konto &gt; 0 are returned, so details with account 0 or below are never
        /// loaded. The list is empty when nothing matches. The do/while reads a row before it calls
        /// next(), so it runs only after check() has succeeded.
        /// </summary>
        public List<PreisdetailStruct> getPreisdetails(int dPreisid)
        {
            List<PreisdetailStruct> prList = new List<PreisdetailStruct>();
            PreisdetailStruct pr = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where preisid = {1} and konto > 0",TABLENAME,dPreisid)));

            if (fdh.check()) { 
                do
                {
                    pr = new PreisdetailStruct();
                    pr.Id = (int)fdh.get("id");
                    pr.Preisid = (int)fdh.get("preisid");
                    pr.MandantId = (int)fdh.get("mandantid");
                    pr.Betrag = (double)fdh.get("betrag");
                    pr.Konto = (int)fdh.get("konto");
                    // PreisProTag is not read from the table: every loaded detail is marked as a
                    // per-day price.
                    pr.PreisProTag = true;
                    prList.Add(pr);
                } while (fdh.next());
            }

            return prList;
        }

        public PreisdetailStruct getPreisdetail(int id)
        {
            PreisdetailStruct pr = null;          

            // Returns null when no row has this id, and save uses that null to choose an insert.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));

            if (fdh.check()) {
                pr = new PreisdetailStruct();
                pr.Id = (int)fdh.get("id");
                pr.Preisid = (int)fdh.get("preisid");
                pr.MandantId = (int)fdh.get("mandantid");
                pr.Konto = (int)fdh.get("konto");
                pr.Betrag = (double)fdh.get("betrag");
                pr.PreisProTag = true;
            }

            return pr;
        }

        public Boolean delete(int id)
        {
            return m_db.execute(String.Format("delete from " + TABLENAME + " where id = {0}",id));
        }

        /// <summary>
        /// Removes every detail of one price in a single statement, which lets PreisBean.save
        /// rewrite the full set afterwards.
        /// </summary>
        public Boolean deletePreisId(int id)
        {
            return m_db.execute(String.Format("delete from " + TABLENAME + " where preisid = {0}", id));
        }
       

        /// <summary>
        /// Id 0 skips the lookup, so this overload always inserts.
        /// </summary>
        public Boolean save(PreisdetailStruct newdata)
        {
            return (save(newdata, 0));
        }

        /// <summary>
        /// The existing row is updated only when id &gt; 0, the row exists, and it already belongs
        /// to newdata.Preisid. In every other case a new row is inserted. Example: if row 7 has
        /// preisid 3 and is saved with Preisid 5, a new row is written and row 7 is left unchanged.
        /// After deletePreisId has run, a detail whose old row belonged to that price is inserted
        /// again.
        /// </summary>
        public Boolean save(PreisdetailStruct newdata,int id)
        {
            Boolean retVal = false;

            dbfield[] fields = null;

            PreisdetailStruct origdat = null;

            if (id > 0)
            {
                origdat = getPreisdetail(id);

                if (null != origdat)
                {
                    if (origdat.Preisid != newdata.Preisid)
                    {
                        origdat = null;
                    }
                }
            }

            if (null != origdat) {
                keytype[] keyfield = Util.getKeyField("id", id);
                fields = Util.getDbFields(4, new String[] { "preisid", "mandantid", "betrag","konto" }, null);
                fields[0].setValue(newdata.Preisid);
                fields[1].setValue(newdata.MandantId);
                fields[2].setValue(newdata.Betrag);
                fields[3].setValue(newdata.Konto);
                retVal = m_db.update(TABLENAME, fields, keyfield);
            }
            else {            
                fields = Util.getDbFields(4, new String[] { "preisid", "mandantid", "betrag","konto" }, null);
                fields[0].setValue(newdata.Preisid);
                fields[1].setValue(newdata.MandantId);
                fields[2].setValue(newdata.Betrag);
                fields[3].setValue(newdata.Konto);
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
