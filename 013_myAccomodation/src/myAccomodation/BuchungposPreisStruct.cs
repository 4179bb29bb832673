/*
 * Carries one row of buchungpos_preise: which price, service and price group a booking position
 * used, the person and night counts, the amount, change tracking and status. It can be filled from
 * a dbfield array or from a FormDataHandler row. getHash reduces the content columns to a key that
 * BuchposPreiseBean uses to find duplicate and unchanged prices. Edited is an in-memory flag set
 * by the bean; it is never read from or written to the table.
 */
using System;

namespace myAccomodation
{
    /// <summary>
    /// Summary description for BuchungposPreisStruct.
    /// </summary>
    public class BuchungposPreisStruct
    {
        ///<summary>konstruktor</summary>
        public BuchungposPreisStruct()
        {
        }

        ///<summary>konstruktor</summary>
        public BuchungposPreisStruct(dbfield[] dbf)
        {
            // Expects thirteen fields with id at index 0, followed by the content columns, then
            // lastchange and lastchangeuser, ending with status at index 12.
            Id = (int)dbf[0].getValue();
            Buchposid = (int)dbf[1].getValue();
            Preisid = (int)dbf[2].getValue();
            Mandantid = (int)dbf[3].getValue();
            Leistungid = (int)dbf[4].getValue();
            Preisgruppeid = (int)dbf[5].getValue();
            Arrangementid = (int)dbf[6].getValue();
            Anzpers = (int)dbf[7].getValue();
            Anznaechte = (int)dbf[8].getValue();
            Betrag = (double)dbf[9].getValue();
            Lastchange = (DateTime)dbf[10].getValue();
            Lastchangeuser = (int)dbf[11].getValue();
            Status = (int)dbf[12].getValue();
        }

        ///<summary>konstruktor</summary>
        public BuchungposPreisStruct(FormDataHandler fdh)
        {
            // Every column is cast directly, without a null check.
            Id = (int)fdh.get("id");
            Buchposid = (int)fdh.get("buchposid");
            Preisid = (int)fdh.get("preisid");
            Mandantid = (int)fdh.get("mandantid");
            Leistungid = (int)fdh.get("leistungid");
            Preisgruppeid = (int)fdh.get("preisgruppeid");
            Arrangementid = (int)fdh.get("arrangementid");
            Anzpers = (int)fdh.get("anzpers");
            Anznaechte = (int)fdh.get("anznaechte");
            Betrag = (double)fdh.get("betrag");
            Lastchange = (DateTime)fdh.get("lastchange");
            Lastchangeuser = (int)fdh.get("lastchangeuser");
            Status = (int)fdh.get("status");
        }

        public string getHash()
        {
            // Covers only the content columns, so id, lastchange, lastchangeuser, status and
            // Edited do not affect the key. Betrag is rounded to two decimals in the current
            // culture's format, so 49.999 and 50.0 both become "50.00" and count as the same
            // price. Example text before Util.getHash: "12|3|1|5|2|0|2|7|50.00".
            return Util.getHash(String.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8:0.00}", Buchposid,Preisid,Mandantid,Leistungid,Preisgruppeid,Arrangementid,Anzpers,Anznaechte,Betrag));
        }

        #region getter und setter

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

        public int Buchposid
        {
            get
            {
                return this.buchposid;
            }
            set
            {
                this.buchposid = value;
            }
        }

        public int Preisid
        {
            get
            {
                return this.preisid;
            }
            set
            {
                this.preisid = value;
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

        public int Leistungid
        {
            get
            {
                return this.leistungid;
            }
            set
            {
                this.leistungid = value;
            }
        }

        public int Preisgruppeid
        {
            get
            {
                return this.preisgruppeid;
            }
            set
            {
                this.preisgruppeid = value;
            }
        }

        public int Arrangementid
        {
            get
            {
                return this.arrangementid;
            }
            set
            {
                this.arrangementid = value;
            }
        }

        public int Anzpers
        {
            get
            {
                return this.anzpers;
            }
            set
            {
                this.anzpers = value;
            }
        }

        public int Anznaechte
        {
            get
            {
                return this.anznaechte;
            }
            set
            {
                this.anznaechte = value;
            }
        }

        public double Betrag
        {
            get
            {
                return this.betrag;
            }
            set
            {
                this.betrag = value;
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

        /// <summary>
        /// Not persisted. It is false on each newly built object, and savePreis sets it to keep a
        /// matching row from being marked deleted.
        /// </summary>
        public bool Edited
        {
            get
            {
                return this.bEdited;
            }
            set
            {
                this.bEdited = value;
            }
        }

        #endregion
        #region membervars

        private int id;
        private int buchposid;
        private int preisid;
        private int mandantid;
        private int leistungid;
        private int preisgruppeid;
        private int arrangementid;
        private int anzpers;
        private int anznaechte;
        private double betrag;
        /// <summary>
        /// Defaults to DateTime.MinValue.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuser;
        private int status ;
        private bool bEdited = false;

        #endregion
    }
}
