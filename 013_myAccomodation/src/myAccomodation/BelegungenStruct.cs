/*
 * Holds one record as plain properties, mostly ints and DateTimes plus two strings and two
 * doubles, that can be built three ways: empty with field defaults, from a positional array of
 * dbfield values, or from a FormDataHandler looked up by key. Only the FormDataHandler path also
 * records every value it reads in the public vars table under the same key. The clone method
 * copies the properties into a fresh instance for callers that need an independent copy.
 */
using System;
using System.Collections;
using System.Management;

namespace myAccomodation
{
	public class BelegungenStruct
	{
        private int id;

		/// <summary>
		/// Leaves every property at its field initializer, so Buchungskanal starts at 1 and vars
		/// starts empty.
		/// </summary>
		public BelegungenStruct()
		{
		}

		/// <summary>
		/// Creates a deep copy of this instance.
		/// </summary>
		/// <returns></returns>
		public BelegungenStruct clone()
		{
			// The clone gets its own new vars table, which starts empty and does not receive this
			// instance's entries.
			BelegungenStruct c = new BelegungenStruct();
			c.Id = this.Id;
			c.Mandantid = this.Mandantid;
			c.Leistungid = this.Leistungid;
			c.leistungseinheitid = this.Leistungseinheitid;
			// Rebuilding Von, Bis and Lastchange from year to second drops fractions of a second
			// and gives a DateTime whose Kind is Unspecified. For example, 14:30:15.750 becomes
			// 14:30:15.000. ReservierungBis, CheckInDatum and CheckOutDatum are assigned directly
			// and keep their full value.
			c.Von = new DateTime(Von.Year, Von.Month, Von.Day, Von.Hour, Von.Minute, Von.Second);
			c.Bis = new DateTime(Bis.Year, Bis.Month, Bis.Day, Bis.Hour, Bis.Minute, Bis.Second);
			c.Info = this.Info;
			c.Buchungskanal = this.Buchungskanal;
			c.Lastchange = new DateTime(Lastchange.Year, Lastchange.Month, Lastchange.Day, Lastchange.Hour, Lastchange.Minute, Lastchange.Second);
			c.Lastchangeuser = this.Lastchangeuser;
			c.Status = this.Status; 
			c.Reservierung = this.Reservierung; 
			c.CheckedIn = this.CheckedIn;
			c.CheckedOut = this.CheckedOut;
			c.Abgerechnet = this.Abgerechnet;
			c.Externalid = this.Externalid;
            c.GruppeId = this.GruppeId;
            c.ReservierungBis = this.ReservierungBis;
            c.CheckInZaehlerstand = this.CheckInZaehlerstand;
            c.CheckInDatum = this.CheckInDatum;
            c.CheckOutZaehlerstand = this.CheckOutZaehlerstand;
            c.CheckOutDatum = this.CheckOutDatum;
			c.externalidIdxNumber = this.ExternalidIdxNumber;
			return c;
		}
		
		/// <summary>
		/// Reads the array strictly by position, so slots 0 to 21 must follow this order. Each cast
		/// unboxes, so a slot that holds a different numeric type, such as a long where an int is
		/// expected, throws InvalidCastException. ExternalidIdxNumber has no slot here and stays 0,
		/// and vars is not filled.
		/// </summary>
		public BelegungenStruct(dbfield[] dbf)
		{
			Id = (int)dbf[0].getValue();
			Mandantid = (int)dbf[1].getValue();
			Leistungid = (int)dbf[2].getValue();
			leistungseinheitid = (int)dbf[3].getValue();
			Von = (DateTime)dbf[4].getValue();
			Bis = (DateTime)dbf[5].getValue();
			Info = (string)dbf[6].getValue();
			Buchungskanal = (int)dbf[7].getValue(); 
			Lastchange = (System.DateTime)dbf[8].getValue();
			Lastchangeuser = (int)dbf[9].getValue(); 
			Status = (int)dbf[10].getValue();
			Reservierung = (int)dbf[11].getValue();
			CheckedIn = (int)dbf[12].getValue();
			CheckedOut = (int)dbf[13].getValue();
			Abgerechnet = (int)dbf[14].getValue();
			Externalid = (string)dbf[15].getValue();
			GruppeId = (int)dbf[16].getValue();
            ReservierungBis = dbf[17].getValue() != null ? (DateTime)dbf[17].getValue() : Constants.MIN_DATE_VALUE;
            CheckInZaehlerstand = (double)dbf[18].getValue();
            // Only ReservierungBis and the two check-in and check-out dates accept null, which maps to
            // Constants.MIN_DATE_VALUE. DBNull in any slot still fails the cast.
            CheckInDatum = dbf[19].getValue() != null ? (DateTime)dbf[19].getValue() : Constants.MIN_DATE_VALUE;
            CheckOutZaehlerstand = (double)dbf[20].getValue();
            CheckOutDatum = dbf[21].getValue() != null ? (DateTime)dbf[21].getValue() : Constants.MIN_DATE_VALUE;
		}
		
		/// <summary>
		/// Each value is read by key, cast, and then added to vars under the same key. Hashtable
		/// keys are case-sensitive by default, so mixed-case keys such as "checkinZaehlerstand"
		/// must match the form data exactly.
		/// </summary>
		public BelegungenStruct(FormDataHandler fdh)
		{
			Id = (int)fdh.get("id"); vars.Add("id",Id);
			Mandantid = (int)fdh.get("mandantid"); vars.Add("mandantid",Mandantid);
			Leistungid = (int)fdh.get("leistungid"); vars.Add("leistungid",Leistungid);
			leistungseinheitid = (int)fdh.get("leistungseinheitid"); vars.Add("leistungseinheitid",Leistungseinheitid);
			Von = (System.DateTime)fdh.get("von"); vars.Add("von",Von);
			Bis = (System.DateTime)fdh.get("bis"); vars.Add("bis",Bis);
			Info = (string)fdh.get("info"); vars.Add("info",Info);
			Buchungskanal = (int)fdh.get("buchungskanal"); vars.Add("buchungskanal",Buchungskanal);
			Lastchange = (System.DateTime)fdh.get("lastchange"); vars.Add("lastchange",Lastchange);
			Lastchangeuser = (int)fdh.get("lastchangeuser"); vars.Add("lastchangeuser",Lastchangeuser);
			Status = (int)fdh.get("status"); vars.Add("status",Status);
			Reservierung = (int)fdh.get("reservierung"); vars.Add("reservierung",Reservierung);
			CheckedIn = (int)fdh.get("checkedin"); vars.Add("checkedin",CheckedIn);
			CheckedOut = (int)fdh.get("checkedout"); vars.Add("checkedout",CheckedOut);
			Abgerechnet = (int)fdh.get("abgerechnet"); vars.Add("abgerechnet",Abgerechnet);
			Externalid = (string)fdh.get("externalid"); vars.Add("externalid",Externalid);
			// This is the only constructor that fills ExternalidIdxNumber, reading it from the key
			// "externalidIdxNumber".
			ExternalidIdxNumber = (int)fdh.get("externalidIdxNumber"); vars.Add("externalidIdxNumber",ExternalidIdxNumber);
			GruppeId = (int)fdh.get("gruppeid"); vars.Add("gruppeid",GruppeId);
            // Unlike the dbfield constructor, this one maps both DBNull.Value and null to
            // Constants.MIN_DATE_VALUE. vars then stores the mapped value rather than the raw one.
            ReservierungBis = fdh.get("reservierungBis") != DBNull.Value && fdh.get("reservierungBis") != null ? (DateTime)fdh.get("reservierungBis") : Constants.MIN_DATE_VALUE; vars.Add("reservierungBis", ReservierungBis);
            // The meter readings have no null handling, so a missing or DBNull value fails the
            // double cast.
            CheckInZaehlerstand = (double)fdh.get("checkinZaehlerstand"); vars.Add("checkinZaehlerstand", CheckInZaehlerstand);
            CheckInDatum = fdh.get("checkinDatum") != DBNull.Value && fdh.get("checkinDatum") != null ? (DateTime)fdh.get("checkinDatum") : Constants.MIN_DATE_VALUE; vars.Add("checkinDatum", CheckInDatum);
            CheckOutZaehlerstand = (double)fdh.get("checkoutZaehlerstand"); vars.Add("checkoutZaehlerstand", CheckOutZaehlerstand);
            CheckOutDatum = fdh.get("checkoutDatum") != DBNull.Value && fdh.get("checkoutDatum") != null ? (DateTime)fdh.get("checkoutDatum") : Constants.MIN_DATE_VALUE; vars.Add("checkoutDatum", CheckOutDatum);
		}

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
	
		private int mandantid;
		public int Mandantid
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
	
		private int leistungid;
		public int Leistungid
		{
			get
			{
				return leistungid;
			}
			set
			{
				leistungid = value;
			}
		}
		private int leistungseinheitid;
		public int Leistungseinheitid
		{
			get
			{
				return leistungseinheitid;
			}
			set
			{
				leistungseinheitid = value;
			}
		}
		/// <summary>
		/// Von, Bis and Lastchange default to DateTime.MinValue, while the three nullable dates
		/// further down default to Constants.MIN_DATE_VALUE.
		/// </summary>
		private System.DateTime von = System.DateTime.MinValue;
		public System.DateTime Von
		{
			get
			{
				return von;
			}
			set
			{
				von = value;
			}
		}
	
		private System.DateTime bis = System.DateTime.MinValue;
		public System.DateTime Bis
		{
			get
			{
				return bis;
			}
			set
			{
				bis = value;
			}
		}
	
		private string info = "";
		public string Info
		{
			get
			{
				return info;
			}
			set
			{
				info = value;
			}
		}
	
		/// <summary>
		/// Buchungskanal is the only int property whose field starts at a non-zero default.
		/// </summary>
		private int buchungskanal = 1;
		public int Buchungskanal
		{
			get
			{
				return buchungskanal;
			}
			set
			{
				buchungskanal = value;
			}
		}
	
		private System.DateTime lastchange = System.DateTime.MinValue;
		public System.DateTime Lastchange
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
	
		private int lastchangeuser;
		public int Lastchangeuser
		{
			get
			{
				return lastchangeuser;
			}
			set
			{
				lastchangeuser = value;
			}
		}
	
		private int status = 0;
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
	
		private int reservierung = 0;
		public int Reservierung
		{
			get
			{
				return reservierung;
			}
			set
			{
				reservierung = value;
			}
		}
	
		private int checkedin = 0;
		public int CheckedIn
		{
			get
			{
				return checkedin;
			}
			set
			{
				checkedin = value;
			}
		}
	
		private int checkedout = 0;
		public int CheckedOut
		{
			get
			{
				return checkedout;
			}
			set
			{
				checkedout = value;
			}
		}
	
		private int abgerechnet = 0;
		public int Abgerechnet
		{
			get
			{
				return abgerechnet;
			}
			set
			{
				abgerechnet = value;
			}
		}
	
		private string externalid = "";
		public string Externalid
		{
			get
			{
		return externalid;
			}
			set
			{
				externalid = value;
			}
		}
	
		private int externalidIdxNumber;
		public int ExternalidIdxNumber
		{
			get
			{
				return externalidIdxNumber;
			}
			set
			{
				externalidIdxNumber = value;
			}
		}
	
		private int gruppeid = 0;
		public int GruppeId
		{
			get
			{
				return gruppeid;
			}
			set
			{
				gruppeid = value;
			}
		}

        /// <summary>
        /// Constants.MIN_DATE_VALUE is the same value both constructors substitute for an absent
        /// date, so a default instance and one loaded without this date hold the same value.
        /// </summary>
        private DateTime reservierungBis = Constants.MIN_DATE_VALUE;
        public DateTime ReservierungBis
        {
            get
            {
                return reservierungBis;
            }
            set
            {
                reservierungBis = value;
            }
        }
        private double checkinZaehlerstand = 0;
        public double CheckInZaehlerstand
        {
            get
            {
                return checkinZaehlerstand;
            }
            set
            {
                checkinZaehlerstand = value;
            }
        }
        private DateTime checkinDatum = Constants.MIN_DATE_VALUE;
        public DateTime CheckInDatum
        {
            get
            {
                return checkinDatum;
            }
            set
            {
                checkinDatum = value;
            }
        }
        private double checkoutZaehlerstand = 0;
        public double CheckOutZaehlerstand
        {
            get
            {
                return checkoutZaehlerstand;
            }
            set
            {
                checkoutZaehlerstand = value;
            }
        }
        private DateTime checkoutDatum = Constants.MIN_DATE_VALUE;
        public DateTime CheckOutDatum
        {
            get
            {
                return checkoutDatum;
            }
            set
            {
                checkoutDatum = value;
            }
        }

        /// <summary>
        /// Only the FormDataHandler constructor fills this table, one entry per property it reads.
        /// Hashtable.Add throws on a duplicate key, so code that adds to it later must use keys not
        /// already present.
        /// </summary>
        public Hashtable vars = new Hashtable();
    }
}
