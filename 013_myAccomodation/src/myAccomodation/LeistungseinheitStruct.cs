/*
 * Holds one row of the leistungseinheit table for LeistungseinheitBean, with one unchecked get/set
 * property per column. Unset values default to empty strings, zeros, tporder "-" and
 * DateTime.MinValue for both dates.
 */
using System;

namespace myAccomodation
{
    public class LeistungseinheitStruct
    {
        int id;
        int leistungid;
        string nummer = "";
        string bezeichnung = "";
        string beschreibung = "";
        string etage = "";
        /// <summary>
        /// Not stamped automatically; save writes the value as set.
        /// </summary>
        DateTime lastchange = DateTime.MinValue;
        int lastchangeuserid = 0;
        /// <summary>
        /// Filled from the status column on read, but LeistungseinheitBean.save does not write it
        /// back, so changing it here alone leaves the stored row unchanged.
        /// </summary>
        int status = 0;
        string zaehlernr = "";
        int xcoord = 0;
        int ycoord = 0;
        /// <summary>
        /// laenge and breite are read with a Double cast, so their columns must deliver double
        /// values.
        /// </summary>
        double laenge = 0.0;
        double breite = 0.0;
        string tporder = "-";
        string dcostatus = "";
        /// <summary>
        /// Stays DateTime.MinValue unless set; when the column is null on read, the bean stores
        /// Util.getMinDate() here instead.
        /// </summary>
        DateTime dcoat = DateTime.MinValue;

        public LeistungseinheitStruct()
        { }

        public Int32 Id
        {
            get { return id; }
            set { id = value; }
        }

        public Int32 LeistungId
        {
            get { return leistungid; }
            set { leistungid = value; }
        }

        public String Nummer
        {
            get { return nummer; }
            set { nummer = value; }
        }

        public String Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }

        public String Beschreibung
        {
            get { return beschreibung; }
            set { beschreibung = value; }
        }

        public String Etage
        {
            get { return etage; }
            set { etage = value; }
        }

        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }

        public Int32 LastchangeUserid
        {
            get { return lastchangeuserid; }
            set { lastchangeuserid = value; }
        }

        public Int32 Status
        {
            get { return status; }
            set { status = value; }
        }

        public String ZaehlerNr
        {
            get { return zaehlernr; }
            set { zaehlernr = value; }
        }

        public Int32 XCoord
        {
            get { return xcoord; }
            set { xcoord = value; }
        }

        public Int32 YCoord
        {
            get { return ycoord; }
            set { ycoord = value; }
        }

        public Double Laenge
        {
            get { return laenge; }
            set { laenge = value; }
        }

        public Double Breite
        {
            get { return breite; }
            set { breite = value; }
        }

        public String TPOrder
        {
            get { return tporder; }
            set { tporder = value; }
        }

        public String DCOStatus
        {
            get { return dcostatus; }
            set { dcostatus = value; }
        }

        public DateTime DCOAt
        {
            get { return dcoat; }
            set { dcoat = value; }
        }
    }
}
