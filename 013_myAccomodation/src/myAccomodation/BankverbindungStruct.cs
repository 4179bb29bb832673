/*
 * Holds the bank details of one Mandant, up to three sets of bank name, BIC and IBAN, and reads or
 * writes them in the bankverbindungen table, where mandantid identifies the row. getBankverbindung
 * copies the row into a BankverbindungStruct or returns null when the Mandant has none. save uses
 * that lookup to choose: an existing row is updated by mandantid, otherwise a new row is inserted
 * with mandantid included. The bean works on its own database instance, built from the caller's
 * connection string and closed in its finalizer.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;

namespace myAccomodation
{
    public class BankverbindungStruct
    {
        private int         mandantid;
        /// <summary>
        /// The text fields start as empty strings, so an unset bank set holds "" rather than null
        /// in the struct.
        /// </summary>
        private string      bankname1 = "";
        private string      bic1 = "";
        private string      iban1 = "";
        private string      bankname2 = "";
        private string      bic2 = "";
        private string      iban2 = "";
        private string      bankname3 = "";
        private string      bic3 = "";
        private string      iban3 = "";
        /// <summary>
        /// DateTime.MinValue until set; save writes this value unchanged, and nothing in the bean
        /// stamps the current time.
        /// </summary>
        private DateTime    lastchange = DateTime.MinValue;
        private int         lastchangeuserid;
        // -----
        public BankverbindungStruct()
        {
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
        public string Bankname1
        {
            get
            {
                return bankname1;
            }
            set
            {
                bankname1 = value;
            }

        }

        public string BIC1
        {
            get
            {
                return bic1;
            }
            set
            {
                bic1 = value;
            }

        }
        public string IBAN1
        {
            get
            {
                return iban1;
            }
            set
            {
                iban1 = value;
            }

        }
        public string Bankname2
        {
            get
            {
                return bankname2;
            }
            set
            {
                bankname2 = value;
            }

        }

        public string BIC2
        {
            get
            {
                return bic2;
            }
            set
            {
                bic2 = value;
            }

        }
        public string IBAN2
        {
            get
            {
                return iban2;
            }
            set
            {
                iban2 = value;
            }

        }

        public string Bankname3
        {
            get
            {
                return bankname3;
            }
            set
            {
                bankname3 = value;
            }

        }
        public string BIC3
        {
            get
            {
                return bic3;
            }
            set
            {
                bic3 = value;
            }

        }
        public string IBAN3
        {
            get
            {
                return iban3;
            }
            set
            {
                iban3 = value;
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
        public int Lastchangeuserid
        {
            get
            {
                return lastchangeuserid;
            }
            set
            {
                lastchangeuserid = value;
            }

        }
    }
    /// <summary>
    /// Unlike a bean keyed on an id column, this one keys every read and write on mandantid, one
    /// row per Mandant.
    /// </summary>
    public class BankverbindungBean
    {
        database m_db;
        string TABLENAME = "bankverbindungen";
        public BankverbindungBean(database db)
        {
            // Only the connection string is taken from db; the bean keeps its own database
            // instance.
            m_db = new database(db.getConnectionString());
        }
        /// <summary>
        /// Closes the bean's database instance when the garbage collector finalizes the bean, not
        /// when the caller stops using it.
        /// </summary>
        ~BankverbindungBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        // -------------------------------------------------------
        public BankverbindungStruct getBankverbindung(int mandantid)
        {
            BankverbindungStruct bank = null;
            // mandantid is an int, so ToString yields only digits for the query. If several rows
            // exist for one Mandant, only the first one returned is read.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where mandantid = " + mandantid.ToString()));
            if (fdh.check())
            {
                bank = new BankverbindungStruct();
                bank.MandantId = (int)fdh.get("mandantid");
                bank.Bankname1 = (string)fdh.get("bankname1");
                bank.BIC1 = (string)fdh.get("bic1");
                bank.IBAN1 = (string)fdh.get("iban1");
                bank.Bankname2 = (string)fdh.get("bankname2");
                bank.BIC2 = (string)fdh.get("bic2");
                bank.IBAN2 = (string)fdh.get("iban2");
                bank.Bankname3 = (string)fdh.get("bankname3");
                bank.BIC3 = (string)fdh.get("bic3");
                bank.IBAN3 = (string)fdh.get("iban3");
                bank.Lastchange = (DateTime)fdh.get("lastchange");
                bank.Lastchangeuserid = (int)fdh.get("lastchangeuserid");
            }
            // null means the Mandant has no row yet; save relies on this to choose insert.
            return bank;
        }
        // -------------------------------------------------------
        public bool save(BankverbindungStruct newdata)
        {
            bool erg = false;
            dbfield[]   fields = null;
            // The existence check runs its own select before the write and decides between update
            // and insert.
            if (getBankverbindung(newdata.MandantId) != null)
            // update
            {
                // The update is keyed on mandantid and leaves that column itself unchanged, which
                // is why this list has 11 fields and the insert list 12.
                keytype[] key = Util.getKeyField("mandantid", newdata.MandantId);
                fields = Util.getDbFields(11, new string[] { "bankname1", "bic1", "iban1", "bankname2", "bic2", "iban2", "bankname3", "bic3", "iban3", "lastchange", "lastchangeuserid" });
                fields[0].setValue(newdata.Bankname1);
                fields[1].setValue(newdata.BIC1);
                fields[2].setValue(newdata.IBAN1);
                fields[3].setValue(newdata.Bankname2);
                fields[4].setValue(newdata.BIC2);
                fields[5].setValue(newdata.IBAN2);
                fields[6].setValue(newdata.Bankname3);
                fields[7].setValue(newdata.BIC3);
                fields[8].setValue(newdata.IBAN3);
                fields[9].setValue(newdata.Lastchange);
                fields[10].setValue(newdata.Lastchangeuserid);
                erg = m_db.update(TABLENAME, fields, key);
            }
            else
            // insert
            {
                // The insert list puts mandantid at position 0, so every other field index is one
                // higher than in the update branch; names and setValue indices must stay aligned.
                fields = Util.getDbFields(12, new string[] { "mandantid", "bankname1", "bic1", "iban1", "bankname2", "bic2", "iban2", "bankname3", "bic3", "iban3", "lastchange", "lastchangeuserid" });
                fields[0].setValue(newdata.MandantId);
                fields[1].setValue(newdata.Bankname1);
                fields[2].setValue(newdata.BIC1);
                fields[3].setValue(newdata.IBAN1);
                fields[4].setValue(newdata.Bankname2);
                fields[5].setValue(newdata.BIC2);
                fields[6].setValue(newdata.IBAN2);
                fields[7].setValue(newdata.Bankname3);
                fields[8].setValue(newdata.BIC3);
                fields[9].setValue(newdata.IBAN3);
                fields[10].setValue(newdata.Lastchange);
                fields[11].setValue(newdata.Lastchangeuserid);
                // The result is whatever m_db.save reports; no generated id is read back, since
                // the row is identified by mandantid.
                erg = m_db.save(TABLENAME, fields);
            }
            return erg;
        }
    }
}
