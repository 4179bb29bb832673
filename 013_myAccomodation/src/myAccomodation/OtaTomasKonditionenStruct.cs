/*
 * Holds one Konditionen entry in memory: hotel id, invcode, rate and leistungid, a bereich, a
 * Von–Bis range and an integer Wert, plus status and change stamps. Strings start empty, and dates
 * start at DateTime.MinValue. A copy constructor builds a second instance from the content fields.
 */
using System;
using System.Windows.Forms;

namespace myAccomodation
{
    public class OtaTomasKonditionenStruct
    {
        #region Instance Variable Declarations

        private int id;
        private int mandantid;

        /// <summary>
        /// These three text fields start empty rather than null, so reading them before assignment
        /// gives "".
        /// </summary>
        private string hotelid  = "";
        private string invcode  = "";
        private string rate     = "";

        private int leistungid;

        private string bereich  = "";
        /// <summary>
        /// Both range bounds start at DateTime.MinValue until Von and Bis are set.
        /// </summary>
        private DateTime dtVon  = DateTime.MinValue;
        private DateTime dtBis  = DateTime.MinValue;

        private int wert;

        private int status;
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuserid;

        #endregion

        //#######################################################################################
        // standard 
        //#######################################################################################
        public OtaTomasKonditionenStruct()
        {

        }
        //#######################################################################################
        // clone 
        //#######################################################################################
        public OtaTomasKonditionenStruct(OtaTomasKonditionenStruct s)
        {
            // Copies only the content fields; status, lastchange and lastchangeuserid stay at 0,
            // DateTime.MinValue and 0. A null argument throws on the first read.
            this.id = s.id;
            this.mandantid = s.mandantid;
            this.leistungid = s.leistungid;
            this.hotelid = s.hotelid;
            this.invcode = s.invcode;
            this.rate = s.rate;
            this.bereich = s.bereich;
            // The range bounds are read through Von and Bis and passed through Util.cloneDateTime,
            // while the other fields are assigned directly.
            this.dtVon = Util.cloneDateTime(s.Von);
            this.dtBis = Util.cloneDateTime(s.Bis);
            this.wert = s.wert;            
        }
        #region Accessor Methods    
        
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
 
        public string HotelId
        {
            get { return hotelid; }
            set { hotelid = value; }
        }

        public string InvCode
        {
            get { return invcode; }
            set { invcode = value; }
        }

        public string Rate
        {
            get { return rate; }
            set { rate = value; }
        }

        public int LeistungId
        {
            get { return leistungid; }
            set { leistungid = value; }
        }
 
        public string Bereich
        {
            get { return bereich; }
            set { bereich = value; }
        }
        public DateTime Von
        {
            get { return dtVon; }
            set { dtVon = value; }
        }
        public DateTime Bis
        {
            get { return dtBis; }
            set { dtBis = value; }
        }
 
        public int Wert
        {
            get { return wert; }
            set { wert = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }

        public int Lastchangeuserid
        {
            get { return lastchangeuserid; }
            set { lastchangeuserid = value; }
        }
        #endregion
    }
}
