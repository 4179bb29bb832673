/*
 * Data holder for one row of the eventkategorien table, filled by EventKategorienBean.get and
 * written back column by column by its save. Besides the identifying ids it carries a person limit
 * and five pairs of price and price text. All members are auto-properties, so strings start as
 * null.
 */
using System;

namespace myAccomodation
{
    public class EventKategorienStruct
    {
        /// <summary>
        /// Leaves every property at its default: 0, null or DateTime.MinValue.
        /// </summary>
        public EventKategorienStruct() { }

        public int Id { get; set; }
        public int MandantId { get; set; }
        public int EventId { get; set; }
        public string Bezeichnung { get; set; }
        public DateTime Lastchange { get; set; }
        public int LastchangeUser { get; set; }
        public int Status { get; set; }
        public int MaxPers { get; set; }
        public double Preis1 { get; set; }
        public string Preisinfo1 { get; set; }
        public double Preis2 { get; set; }
        public string Preisinfo2 { get; set; }
        public double Preis3 { get; set; }
        public string Preisinfo3 { get; set; }
        public double Preis4 { get; set; }
        public string Preisinfo4 { get; set; }
        public double Preis5 { get; set; }
        public string Preisinfo5 { get; set; }
    }
}
