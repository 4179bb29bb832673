/*
 * Holds one row of the stay statistics table as get/set properties over private fields, with no
 * logic of its own. StatistikAufenthaltBean fills it from full rows or from aggregated rows. For
 * aggregated rows, the count fields hold group sums and breakdown ids that were not selected stay
 * 0. save writes every field back except Id.
 */
namespace myAccomodation
{
    /// <summary>
    /// a struct for statistics
    /// </summary>
    public class StatistikAufenthaltStruct{

		/// <summary>
		/// Row key; save ignores it and addresses the row through its own id argument.
		/// </summary>
		private int id=0;
        private string ip="";
        /// <summary>
        /// Von and Bis start at DateTime.MinValue; getStatData prints their short dates as the
        /// period label.
        /// </summary>
        private System.DateTime von= System.DateTime.MinValue;
        private System.DateTime bis= System.DateTime.MinValue;
        /// <summary>
        /// Column label; getStatData and getDataForColumns shorten it to day and month when it
        /// parses as a date.
        /// </summary>
        private string einheitBez="";
        private int einheit;
        private int leistungid;
        private int persgruppe;
        private int gastid;
        /// <summary>
        /// For grouped rows, ueb, anreisen, personenanzahl and buchanzahl hold sums over the group.
        /// </summary>
        private int ueb;
        private int anreisen;
        private int personenanzahl;
        private int buchanzahl;
        private int buchungskanal;
        /// <summary>
        /// Rounded to two decimals when read from a grouped row.
        /// </summary>
        private double durchschnittAufenthalt;
        /// <summary>
        /// Stored sum; getStatData computes its load percentage from ueb and kapazitaet rather than
        /// reading this field.
        /// </summary>
        private double auslastung;
        /// <summary>
        /// Maximum of the group for grouped rows, while kapazitaet is the group's sum.
        /// </summary>
        private int bettenanzahl;
        private int kapazitaet;
        private int reiseveranstalterid;
        /// <summary>
        /// An orderid of 0 gives the period label a leading * in getStatData.
        /// </summary>
        private int orderid;
        /// <summary>
        /// In grouped rows, fillGrouped turns a null id into 0.
        /// </summary>
        private int bundeslandid;
        private int landid;
        private int werbesourceid;
        private int merkmalid;
        private int preisgruppeid;

        /// <summary>
        /// default constructor
        /// </summary>
        public StatistikAufenthaltStruct()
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

        public int Personengruppe
        {
            get { return persgruppe; }
            set { persgruppe = value; }
        }

        public int GastId
        {
            get { return gastid; }
            set { gastid = value; }
        }

        public int Uebernachtungen
        {
            get { return ueb; }
            set { ueb = value; }
        }

        public int Anreisen
        {
            get { return anreisen; }
            set { anreisen = value; }
        }

        public int Personenanzahl
        {
            get { return personenanzahl; }
            set { personenanzahl = value; }
        }

        public int Buchungenanzahl
        {
            get { return buchanzahl; }
            set { buchanzahl = value; }
        }

        public int Buchungskanal
        {
            get { return buchungskanal; }
            set { buchungskanal = value; }
        }

        public double DurchschnittlicherAufenthalt
        {
            get { return durchschnittAufenthalt; }
            set { durchschnittAufenthalt = value; }
        }

        public double Auslastung
        {
            get { return auslastung; }
            set { auslastung = value; }
        }

        public int Bettenanzahl
        {
            get { return bettenanzahl; }
            set { bettenanzahl = value; }
        }

        public int Kapazitaet
        {
            get { return kapazitaet; }
            set { kapazitaet = value; }
        }

        public int ReiseveranstalterId
        {
            get { return reiseveranstalterid; }
            set { reiseveranstalterid = value; }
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

        public int PreisgruppeId
        {
            get { return preisgruppeid; }
            set { preisgruppeid = value; }
        }

    }
}
