/*
 * Hands out consecutive numbers per mandant id, sequence name and year from the seq table, using
 * the locked column as a row lock shared by all callers. getNextSeq and resetSeq both find or
 * create the row through getSeqId and take the lock with doLock. They change nr only in rows still
 * locked by the same client id, then release the lock with doUnlock. SeqStruct mirrors one row of
 * that table. A failed lock or update makes both public methods return -1.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace myAccomodation
{
    //-----------------------------
    // SEQUENZ
    //-----------------------------
    public class SeqStruct
    {
        private int id = 0;
        private int mandantid = 0;
        private string seqname = "";
        /// <summary>
        /// Mirrors the nr column, which holds the last number handed out, not the next one.
        /// </summary>
        private int nr = 0;
        /// <summary>
        /// Mirrors the locked column: 0 when free, otherwise the client id that holds the row in
        /// SequenceBean.
        /// </summary>
        private int locked = 0;
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuser = 0;
        private int status = 0;
        /// <summary>
        /// Year part of the sequence key; each year gets its own row and its own numbering.
        /// </summary>
        private int jahr = 0;
        public SeqStruct()
        {

        }
        //GETTER/SETTER
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
        public int Mandantid
        {
            get
            {
                return this.mandantid;
            }
            set
            {
                this.mandantid = value;
            }
        }
        public string SeqName
        {
            get
            {
                return this.seqname;
            }
            set
            {
                this.seqname = value;
            }
        }
        public int Nummer
        {
            get
            {
                return this.nr;
            }
            set
            {
                this.nr = value;
            }
        }
        public int Locked
        {
            get
            {
                return this.locked;
            }
            set
            {
                this.locked = value;
            }
        }
        public DateTime Lastchange
        {
            get
            {
                return this.lastchange;
            }
            set
            {
                this.lastchange = value;
            }
        }
        public int Lastchangeuser
        {
            get
            {
                return this.lastchangeuser;
            }
            set
            {
                this.lastchangeuser = value;
            }
        }
        public int Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }
        public int Jahr
        {
            get
            {
                return jahr;
            }
            set
            {
                jahr = value;
            }
        }
    }

    public class SequenceBean
    {
        /// <summary>
        /// Private database instance per bean, opened from the caller's connection string and
        /// closed in the finalizer.
        /// </summary>
        private database m_db = null;
        private string TABLENAME = "seq";

        /// <summary>
        /// Return values of doLock; these are public static fields, not constants.
        /// </summary>
        public static int LOCK_SUCCESS = 0;
        public static int LOCK_ERROR = 1;
        public static int LOCK_LOCKED = 2;

        public SequenceBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }
        ~SequenceBean()
        {
            if (this.m_db != null)
            {
                this.m_db.Close();
            }
        }
        private static string escape(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Returns the next number: e.g. nr 41 is read, 42 is written and returned. A new sequence
        /// starts at nr 0, so its first call yields 1. Returns -1 when the lock cannot be taken,
        /// the row is not read back under the lock or the update fails.
        /// </summary>
        public int getNextSeq(int dMandantId, string sSeqName, int dClientId, int dUserid, int dJahr)
        {
            int erg = -1;

            int dId = this.getSeqId(dMandantId, sSeqName, dJahr);
            if (this.doLock(dId, dClientId) == LOCK_SUCCESS)
            {
                // The extra locked = client condition makes the read and the update match only
                // while this client still holds the lock.
                string where = String.Format("select nr from {0} where id = {1} and locked = {2}", TABLENAME, dId, dClientId);
                dbfield[] fields = this.m_db.aSelectSQL(where);
                int nextnr = 0;
                if ((null != fields) && (fields.Length > 0))
                {
                    nextnr = (int)fields[0].getValue() + 1;
                    // The timestamp is written as quoted text built from the local short date and
                    // long time, so its format follows the current culture.
                    string update = String.Format("update {0} set nr = {3}, lastchange = '{4} {5}', lastchangeuser = {6} where id = {1} and locked = {2}",
                        TABLENAME,
                        dId,
                        dClientId,
                        nextnr,
                        DateTime.Now.ToShortDateString(),
                        DateTime.Now.ToLongTimeString(),
                        dUserid
                        );
                    if (true == this.m_db.execute(update))
                    {
                        erg = nextnr;
                    }
                }
                // Unlocks whether or not the update worked, so after a failed update the row is
                // free again for the next caller.
                this.doUnlock(dId, dClientId);
            }

            return erg;
        }
        /// <summary>
        /// Sets nr back to 0 under the same lock and returns 0, so the next getNextSeq yields 1;
        /// returns -1 when locking or the update fails.
        /// </summary>
        public int resetSeq(int dMandantId, string sSeqName, int dClientId, int dUserid, int dJahr)
        {
            int erg = -1;

            int dId = this.getSeqId(dMandantId, sSeqName, dJahr);
            if (this.doLock(dId, dClientId) == LOCK_SUCCESS)
            {
                int nextnr = 0;
                string update = String.Format("update {0} set nr = {3}, lastchange = '{4} {5}', lastchangeuser = {6} where id = {1} and locked = {2}",
                    TABLENAME,
                    dId,
                    dClientId,
                    nextnr,
                    DateTime.Now.ToShortDateString(),
                    DateTime.Now.ToLongTimeString(),
                    dUserid
                    );
                if (true == this.m_db.execute(update))
                {
                    erg = nextnr;
                }
                this.doUnlock(dId, dClientId);
            }

            return erg;
        }
        /// <summary>
        /// Finds the row id for mandant, name and year. If none exists, inserts a row with nr 0,
        /// unlocked and status 0, and returns the new id from getLastInsertedid.
        /// </summary>
        private int getSeqId(int dMandantId, string sSeqName, int dJahr)
        {
            int retVal = 0;

            dbfield[] fields = m_db.aSelectSQL(String.Format("select id from {0} where mandantid = {1} and seqname = '{2}' and jahr={3}", TABLENAME, dMandantId, escape(sSeqName), dJahr));
            if ((null != fields) && (0 < fields.Length))
            {
                retVal = (int)fields[0].getValue();
            }
            else
            {//Sequenz existiert noch nicht
                fields = new dbfield[8];
                fields[0] = new dbfield(); fields[1] = new dbfield(); fields[2] = new dbfield(); fields[3] = new dbfield();
                fields[4] = new dbfield(); fields[5] = new dbfield(); fields[6] = new dbfield(); fields[7] = new dbfield();

                fields[0].setFieldname("mandantid"); fields[1].setFieldname("seqname"); fields[2].setFieldname("nr"); fields[3].setFieldname("locked"); fields[4].setFieldname("lastchange");
                fields[5].setFieldname("lastchangeuser"); fields[6].setFieldname("status"); fields[7].setFieldname("jahr");

                fields[0].setValue(dMandantId); fields[1].setValue(sSeqName); fields[2].setValue(0); fields[3].setValue(0); fields[4].setValue(DateTime.Now);
                fields[5].setValue(0); fields[6].setValue(0); fields[7].setValue(dJahr);

                this.m_db.save(TABLENAME, fields);
                retVal = this.m_db.getLastInsertedid();
            }

            return retVal;
        }
        /// <summary>
        /// Reads the current nr without locking or creating the row; a missing sequence gives 0,
        /// the same as one that was just reset.
        /// </summary>
        public int getSeqValue(int dMandantId, string sSeqName, int dJahr)
        {
            int retVal = 0;

            dbfield[] fields = m_db.aSelectSQL(String.Format("select nr from {0} where mandantid = {1} and seqname = '{2}' and jahr={3}", TABLENAME, dMandantId, escape(sSeqName), dJahr));
            if ((null != fields) && (0 < fields.Length))
            {
                retVal = (int)fields[0].getValue();
            }

            return retVal;
        }
        /// <summary>
        /// Claims the row by writing the client id only where locked is 0, then reads locked back:
        /// the own id means success, another value means another client holds it. A missing row or
        /// a failed statement gives LOCK_ERROR. The outcome comes from the read-back, while the
        /// update's return value only gates it.
        /// </summary>
        private int doLock(int dId, int dClientId)
        {
            int erg = -1;

            string doLock = String.Format("update {0} set locked =  {1} where id = {2} and locked = 0", TABLENAME, dClientId, dId);
            if (true == this.m_db.execute(doLock))
            {
                doLock = String.Format("select locked from {0} where id = {1}", TABLENAME, dId);
                dbfield[] fields = this.m_db.aSelectSQL(doLock);
                if ((null != fields) && (0 < fields.Length))
                {
                    // Client ids must differ from 0 for this test to tell a row this client
                    // claimed from a row that is still free.
                    if ((int)fields[0].getValue() == dClientId)
                    {//Lock OK
                        erg = LOCK_SUCCESS;
                    }
                    else
                    {//Ist gesperrt
                        erg = LOCK_LOCKED;
                    }
                }
                else
                {//Datensatz nicht gefunden - Fehler
                    erg = LOCK_ERROR;
                }
            }
            else
            {//Fehler
                erg = LOCK_ERROR;
            }

            return erg;
        }
        /// <summary>
        /// Frees the row only if this client still holds it, so a call with another client id
        /// leaves the lock in place.
        /// </summary>
        private bool doUnlock(int dId, int dClientId)
        {
            string doLock = String.Format("update {0} set locked = 0 where id = {1} and locked = {2} ", TABLENAME, dId, dClientId);
            return this.m_db.execute(doLock);
        }
    }
}
