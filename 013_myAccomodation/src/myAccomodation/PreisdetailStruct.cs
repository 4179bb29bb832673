/*
 * Holds one price detail row: its own id, the owning price (Preisid), the client (MandantId), the
 * account (Konto) and the amount (Betrag).
 */
using System;

namespace myAccomodation
{
    public class PreisdetailStruct
    {
        private int id;
        private int preisid;
        private int mandantid;
        private double betrag;
        private int konto;
        /// <summary>
        /// Defaults to false, but both loaders in PreisdetailBean set it to true.
        /// </summary>
        private Boolean preisProTag;

        /// <summary>
        /// EBetrag and Anzahl have no column in preisdetails and are neither read nor written by
        /// PreisdetailBean.
        /// </summary>
        double _ebetrag;
        double _anzahl;

        public PreisdetailStruct()
        { 
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public int Preisid
        {
            get { return preisid; }
            set { preisid = value; }
        }

        public int MandantId
        {
            get { return mandantid; }
            set { mandantid = value; }
        }

        public int Konto
        {
            get { return konto; }
            set { konto = value; }
        }

        public double Betrag
        {
            get { return betrag; }
            set { betrag = value; }
        }

        public Boolean PreisProTag
        {
            get { return preisProTag; }
            set { preisProTag = value; }
        }

        public double EBetrag
        {
            get { return (_ebetrag); }
            set { _ebetrag = value; }
        }

        public double Anzahl
        {
            get { return (_anzahl); }
            set { _anzahl = value; }
        }

            
    }
}
