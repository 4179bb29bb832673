/*
 * Holds four strings for one rate plan entry: a hotel ID, the InvCode, a rate plan code and its
 * category. It is a plain property bag with no checks.
 */
namespace OTABelvoRio
{
    public class OtaBelvoRioLeistungenStruct
    {
        /// <summary>
        /// None of these fields has an initializer, so each property returns null until it is set,
        /// and setters store any value unchanged.
        /// </summary>
        private string invcode;
        private string rateplancode;
        private string rateplancategory;
        private string hotelid;
        public string HotelID
        {
            set { hotelid = value; }
            get { return hotelid; }
        }
        public string InvCode
        {
            set { invcode = value; }
            get { return invcode; }
        }
        public string RatePlanCode
        {
            set { rateplancode = value; }
            get { return rateplancode; }
        }
        public string RatePlanCategory
        {
            set { rateplancategory = value; }
            get { return rateplancategory; }
        }
    }
}
