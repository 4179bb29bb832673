/*
 * Holds one row of the leistungen table as LeistungBean reads and writes it, with a plain get/set
 * property for each column and no checks. Any field a caller leaves unset keeps its default when
 * saved: empty strings, zero counts and size, a validity range from DateTime.MinValue to
 * DateTime.MaxValue, and tporder "-".
 */
using System;

namespace myAccomodation
{
    public class LeistungStruct
    {
        /// <summary>
        /// Stays 0 until set; LeistungBean.save inserts a new row when no row has this Id.
        /// </summary>
        int id;
        int mandantid;
        /// <summary>
        /// Backs the Leistungart property; the matching column is leistungsart.
        /// </summary>
        int leistungsart;
        int leistungkategorie;
        string nummer      = "";
        string bezeichnung = "";
        /// <summary>
        /// Together with gueltigbis the defaults span the whole DateTime range.
        /// </summary>
        DateTime gueltigab = DateTime.MinValue;
        DateTime gueltigbis = DateTime.MaxValue;
        /// <summary>
        /// The person, adult and child limits all start at 0, and nothing here checks that a
        /// minimum stays at or below its maximum.
        /// </summary>
        int minpers = 0;
        int maxpers = 0;
        int davonzusatzbetten = 0;
        int minerw = 0;
        int maxerw = 0;
        int minkinder = 0;
        int maxkinder = 0;
        int dtvfw = 0;
        int betten = 0;
        int wohneinheiten = 0;
        int schlafraeume = 0;
        /// <summary>
        /// Backs WohnSchlafraeume, which is stored in the wschlafraeume column.
        /// </summary>
        int wohnschlafraeume = 0;
        /// <summary>
        /// Read back with a double cast, so the column must deliver a double value.
        /// </summary>
        double groesse = 0;
        /// <summary>
        /// Not set automatically; LeistungBean writes whatever value is here.
        /// </summary>
        DateTime lastchange = DateTime.MinValue;
        int lastchangeuserid = 0;
        /// <summary>
        /// The default "-" is written on insert if left unchanged, and LeistungBean sorts by this
        /// column before bezeichnung.
        /// </summary>
        string tporder="-";

        public LeistungStruct()
        {}

        /// <summary>
        /// The properties only pass values through; for example, MinPers 5 with MaxPers 2 is
        /// accepted as is.
        /// </summary>
        public Int32 Id
        {
            get { return id; }
            set { id = value; }
        }

        public Int32 MandantId
        {
            get { return mandantid; }
            set { mandantid = value; }
        }

        public Int32 Leistungart
        {
            get { return leistungsart; }
            set { leistungsart = value; }
        }

        public Int32 Leistungkategorie
        {
            get { return leistungkategorie; }
            set { leistungkategorie = value; }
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

        public DateTime GueltigAb
        {
            get { return gueltigab; }
            set { gueltigab = value; }
        }

        public DateTime GueltigBis
        {
            get { return gueltigbis; }
            set { gueltigbis = value; }
        }

        public Int32 MinPers
        {
            get { return minpers; }
            set { minpers = value; }
        }

        public Int32 MaxPers
        {
            get { return maxpers; }
            set { maxpers = value; }
        }

        public Int32 DavonZusatzbetten
        {
            get { return davonzusatzbetten; }
            set { davonzusatzbetten = value; }
        }

        public Int32 MinErw
        {
            get { return minerw; }
            set { minerw = value; }
        }

        public Int32 MaxErw
        {
            get { return maxerw; }
            set { maxerw = value; }
        }

        public Int32 MinKinder
        {
            get { return minkinder; }
            set { minkinder = value; }
        }

        public Int32 MaxKinder
        {
            get { return maxkinder; }
            set { maxkinder = value; }
        }

        public Int32 DTVFw
        {
            get { return dtvfw; }
            set { dtvfw = value; }
        }

        public Int32 Betten
        {
            get { return betten; }
            set { betten = value; }
        }

        public Int32 Wohneinheiten
        {
            get { return wohneinheiten; }
            set { wohneinheiten = value; }
        }

        public Int32 Schlafraeume
        {
            get { return schlafraeume; }
            set { schlafraeume = value; }
        }
        
        public Int32 WohnSchlafraeume
        {
            get { return wohnschlafraeume; }
            set { wohnschlafraeume = value; }
        }

        public Double Groesse
        {
            get { return groesse; }
            set { groesse = value; }
        }

        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }

        public Int32 Lastchangeuserid
        {
            get { return lastchangeuserid; }
            set { lastchangeuserid = value; }
        }

        public String TPOrder
        {
            get { return tporder; }
            set { tporder = value; }
        }
    }
}
