/*
 * Holds one price group of a client (MandantId) with its name and two integer flags, Standard and
 * Ausblenden.
 */
using System;

namespace myAccomodation
{
    public class PreisgruppeStruct
    {
        private int id;
        private int mandantid;
        private String bezeichnung = "";
        private int standard;
        /// <summary>
        /// A new group starts with Ausblenden set to 1, while Standard starts at 0.
        /// </summary>
        private int ausblenden = 1;

        public PreisgruppeStruct()
        {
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

        public String Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }

        public int Standard
        {
            get { return standard; }
            set { standard = value; }
        }

        public int Ausblenden
        {
            get { return ausblenden; }
            set { ausblenden = value; }
        }
    }

}
