/*
 * Declares two plain data classes with no logic. OtaBelegungMeldung is a date range with a count.
 * OtaBelegungStruct is a row-shaped record with ids, an external system reference, a year and
 * month, and two belegung strings. Each private field sits behind a get/set property with no
 * checks.
 */
using System;

namespace myAccomodation
{
    /// <summary>
    /// Von and Bis are stored as given; nothing here checks that Von precedes Bis or that Anzahl is
    /// non-negative.
    /// </summary>
    public class OtaBelegungMeldung
    {
        private DateTime von;
        private DateTime bis;
        private int anzahl;

        public OtaBelegungMeldung() 
        {
        }

        public DateTime Von
        {
            get { return von; }
            set { von = value; }
        }

        public DateTime Bis
        {
            get { return bis; }
            set { bis = value; }
        }

        public int Anzahl
        {
            get { return anzahl; }
            set { anzahl = value; }
        }

    }

    public class OtaBelegungStruct
    {
        private int id;
        private int mandantid;
        /// <summary>
        /// String fields start empty rather than null, and jahr, monat, status and lastchangeuserid
        /// start at 0, so a new instance can be read without null checks.
        /// </summary>
        private string extSystem = "";
        private string extId = "";
        private int leistungid;
        private int jahr = 0;
        private int monat = 0;
        private string belegung = "";
        private string belegungTransfered = "";
        private int status = 0;
        /// <summary>
        /// lastchange starts at DateTime.MinValue, the same value the beans above use when a
        /// lastchange column is null.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuserid = 0;

        public OtaBelegungStruct()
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

        public string ExtSystem
        {
            get { return extSystem; }
            set { extSystem = value; }
        }

        public string ExtId
        {
            get { return extId; }
            set { extId = value; }
        }

        public int LeistungId
        {
            get { return leistungid; }
            set { leistungid = value; }
        }

        public int Jahr
        {
            get { return jahr; }
            set { jahr = value; }
        }

        public int Monat
        {
            get { return monat; }
            set { monat = value; }
        }

        public string Belegung
        {
            get { return belegung; }
            set { belegung = value; }
        }

        public string BelegungTransfered
        {
            get { return belegungTransfered; }
            set { belegungTransfered = value; }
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

        /// <summary>
        /// The property is spelled Lastchangeuserid here, unlike LastchangeUserId in
        /// OmsKonfigStruct.
        /// </summary>
        public int Lastchangeuserid
        {
            get { return lastchangeuserid; }
            set { lastchangeuserid = value; }
        }

    }
}
