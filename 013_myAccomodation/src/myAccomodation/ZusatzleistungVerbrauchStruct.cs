using System;

namespace myAccomodation
{
    /// <summary>
    /// One meter reading for a consumption-based extra service, one row of
    /// zusatzleistung_verbrauch.
    /// </summary>
    public class ZusatzleistungVerbrauchStruct
    {
        /// <summary>
        /// Id des Datensatzes.
        /// </summary>
        private int id = 0;
        /// <summary>
        /// Id des Datensatzes.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Zaehlernr des Datensatzes.
        /// </summary>
        private String zaehlernr = "";
        /// <summary>
        /// Zählernr des Datensatzes.
        /// </summary>
        public String ZaehlerNr
        {
            get { return zaehlernr; }
            set { zaehlernr = value; }
        }
        /// <summary>
        /// Id der Abrechnungseinheit (Zusatzleistung).
        /// </summary>
        private int zusatzleistungid = 0;
        /// <summary>
        /// Id der Abrechnungseinheit (Zusatzleistung).
        /// </summary>
        public int ZusatzleistungId
        {
            // Links the reading to the extra service whose consumption it bills.
            get { return zusatzleistungid; }
            set { zusatzleistungid = value; }
        }
        /// <summary>
        /// Zeitpunkt der Messung.
        /// </summary>
        private DateTime messzeitpunkt = Util.getMinDate();
        /// <summary>
        /// Zeitpunkt der Messung.
        /// </summary>
        public DateTime Messzeitpunkt
        {
            get { return messzeitpunkt; }
            set { messzeitpunkt = value; }
        }
        /// <summary>
        /// Die eigentliche Messung.
        /// </summary>
        private double wert = 0;
        /// <summary>
        /// Die eigentliche Messung.
        /// </summary>
        public double Wert
        {
            // The bean takes the highest value stored for a meter as its latest reading.
            get { return wert; }
            set { wert = value; }
        }

        /// <summary>
        /// Status des Datensatzes.
        /// </summary>
        private int status = 0;
        /// <summary>
        /// Status des Datensatzes.
        /// </summary>
        public int Status
        {
            // Compared against Constants.STATUS_GUELTIG and STATUS_GELOESCHT; getVonBis returns
            // only valid readings.
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Zeitpunkt der letzen Änderung.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        /// <summary>
        /// Zeitpunkt der letzen Änderung
        /// </summary>
        public DateTime Lastchange
        {
            // Stays DateTime.MinValue until set. getLastEntry returns the latest of these per
            // meter.
            get { return lastchange; }
            set { lastchange = value; }
        }
    }
}
