/*
 * Plain data holder for one Anzahlungsvereinbarung: an id, a Mandant id, a name, a percentage, a
 * Frist with its reference id, a status and a last-change stamp. Each value sits in a private
 * field and is exposed through a get/set property that stores and returns it unchanged, with no
 * checks or conversion.
 */
using System;

namespace myAccomodation
{
    public class AnzahlungsvereinbarungStruct
    {
        //Variablen:========================================================================
        private int id;
        private int mandantid;
        /// <summary>
        /// Starts as an empty string, so Bezeichnung reads as "" on a new instance until a value is
        /// set, although the setter also accepts null.
        /// </summary>
        private string bezeichnung = "";
        /// <summary>
        /// No range is enforced: any double, including negative values or values above 100, is
        /// stored as given.
        /// </summary>
        private double prozent;
        private int frist;
        private int fristbezug;
        private int lastchangeuserid;
        private int status;
        /// <summary>
        /// DateTime.MinValue is the initial Lastchange, the same value the beans in this namespace
        /// assign when a lastchange column comes back null.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        //==================================================================================


        //Konstruktoren:====================================================================
        public AnzahlungsvereinbarungStruct()
        {
            
        }
        //==================================================================================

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

        public string Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
            set
            {
                bezeichnung = value;
            }
        }

        public double Prozent
        {
            get
            {
                return prozent;
            }
            set
            {
                prozent = value;
            }
        }

        public int Frist
        {
            get
            {
                return frist;
            }
            set
            {
                frist = value;
            }
        }

        /// <summary>
        /// Exposes the field fristbezug under the name FristbezugId; the value is stored as is and
        /// not checked against any table.
        /// </summary>
        public int FristbezugId
        {
            get
            {
                return fristbezug;
            }
            set
            {
                fristbezug = value;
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

        public int LastchangeUserId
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

        /// <summary>
        /// Status defaults to 0 on a new instance; no constant from Constants is assigned here.
        /// </summary>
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

    }
}
