/*
 * Holds one revenue-by-account row as get/set properties over private fields: the period and unit,
 * an account id and its label, a MwstSatz rate, an Umsatz amount and the same breakdown ids as
 * StatistikAufenthaltStruct. It has no logic of its own. Strings start empty, von and bis start at
 * DateTime.MinValue, and numeric fields start at 0.
 */
namespace myAccomodation
{

    /// <summary>
	/// simple structure for revenue statistics by accounts
	/// </summary>
	public class StatistikUmsatzNachKontenStruct
	{

        /// <summary>
        /// Plain int key with no validation; like the other ids here it defaults to 0.
        /// </summary>
        private int id = 0;
        private int kontoid;
        private int einheit;
        private int leistungid;
        private int reiseveranstalterid;
        private int gastid;
        private int buchungskanal;
        /// <summary>
        /// Umsatz and mwstsatz are doubles, so amounts are held in binary floating point.
        /// </summary>
        private double umsatz;
        private int orderid;
        private int bundeslandid;
        private int landid;
        private int werbesourceid;
        private int merkmalid;
        private int preisgruppeid;
        private double mwstsatz;
        /// <summary>
        /// String fields start as empty text rather than null.
        /// </summary>
        private string ip = "";
        private string kontobez = "";
        /// <summary>
        /// von and bis stay at DateTime.MinValue until set.
        /// </summary>
        private System.DateTime von = System.DateTime.MinValue;
        private System.DateTime bis= System.DateTime.MinValue;
        private string einheitBez = "";

        /// <summary>
        /// default constructor
        /// </summary>
        public StatistikUmsatzNachKontenStruct()
        {
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }

        /// <summary>
        /// from date of statistics
        /// </summary>
        public System.DateTime Von
        {
            get { return von; }
            set { von = value; }
        }

        /// <summary>
        /// until date of statistics
        /// </summary>
        public System.DateTime Bis
        {
            get { return bis; }
            set { bis = value; }
        }

        public string EinheitBez
        {
            get { return einheitBez; }
            set { einheitBez = value; }
        }

        public int Einheit
        {
            get { return einheit; }
            set { einheit = value; }
        }

        public int LeistungId
        {
            get { return leistungid; }
            set { leistungid = value; }
        }

        public int GastId
        {
            get { return gastid; }
            set { gastid = value; }
        }

        public int Buchungskanal
        {
            get { return buchungskanal; }
            set { buchungskanal = value; }
        }

        /// <summary>
        /// KontoId pairs with Kontobezeichnung below, the account's numeric id and its text.
        /// </summary>
        public int KontoId
        {
            get { return kontoid; }
            set { kontoid = value; }
        }

        public string Kontobezeichnung
        {
            get { return kontobez; }
            set { kontobez = value; }
        }

        public double MwstSatz
        {
            get { return mwstsatz; }
            set { mwstsatz = value; }
        }

        public int ReiseveranstalterId
        {
            get { return reiseveranstalterid; }
            set { reiseveranstalterid = value; }
        }

        public double Umsatz
        {
            get { return umsatz; }
            set { umsatz = value; }
        }

        public int OrderId
        {
            get { return orderid; }
            set { orderid = value; }
        }

        public int BundeslandId
        {
            get { return bundeslandid; }
            set { bundeslandid = value; }
        }

        public int LandId
        {
            get { return landid; }
            set { landid = value; }
        }

        public int WerbesourceId
        {
            get { return werbesourceid; }
            set { werbesourceid = value; }
        }

        public int MerkmalId
        {
            get { return merkmalid; }
            set { merkmalid = value; }
        }
        /// <summary>
        /// Plain int property defaulting to 0, like MerkmalId above.
        /// </summary>
        public int PreisgruppeId
        {
            get { return preisgruppeid; }
            set { preisgruppeid = value; }
        }
    }
}
