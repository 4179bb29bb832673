/*
 * Holds one otaTomasMapping row as get/set properties without checks. Strings start empty,
 * lastchange starts at DateTime.MinValue and the ints start at 0. OtaTomasMappingBean.fill reads
 * each column into the property of the same meaning and falls back to 0 for the three trailing
 * settings.
 */
using System;

namespace myAccomodation
{
    public class OtaTomasMappingStruct
    {
        private int id;
        private int mandantid;
        private int leistungid;
        private int maxanzahl;
        private int preisgruppe;
        private int status;
        private int lastchangeuserid;
        private string hotelid = "";
        private string invcode = "";
        private string rate = "";
        private string rateCat = "";
        private DateTime lastchange = DateTime.MinValue;

        /// <summary>
        /// These three settings are explicitly 0, the same value fill gives them when their column
        /// holds no value. The bean reads and writes the first one through the maxageforchild
        /// column.
        /// </summary>
        private int maxageforchilds = 0;
        private int defaultoccupancy =0 ;
        private int minfullpayers = 0;


        public OtaTomasMappingStruct()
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

       
        /// <summary>
        /// The property is spelled HotelID, with a capital D, while the column and the conditions
        /// struct use hotelid and HotelId.
        /// </summary>
        public string HotelID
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
        public string RateCat
        {
            get { return rateCat; }
            set { rateCat = value; }
        }
        public int Leistungid
        {
            get { return leistungid; }
            set { leistungid = value; }
        }

        public int Preisgruppe
        {
            get { return preisgruppe; }
            set { preisgruppe = value; }
        }

        public int Maxanzahl
        {
            get { return maxanzahl; }
            set { maxanzahl = value; }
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

        public int MaxAgeForChilds
        {
            get { return maxageforchilds; }
            set { maxageforchilds = value; }
        }

        public int DefaultOccupancy
        {
            get { return defaultoccupancy; }
            set { defaultoccupancy = value; }
        }

        public int MinFullPayers
        {
            get { return minfullpayers; }
            set { minfullpayers = value; }
        }

    }
}
