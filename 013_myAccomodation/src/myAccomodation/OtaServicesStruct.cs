/*
 * Holds one external service entry, with category, period, label, calculation, count, amount,
 * inclusive flag and status, as plain auto-properties with no logic.
 */
using System;

namespace myAccomodation
{
    public class OtaServicesStruct
    {

        public int Id { get; set; }
        /// <summary>
        /// Auto-properties start at default values: strings are null rather than empty as in the
        /// other structs, and dates are DateTime.MinValue.
        /// </summary>
        public string extSystem { get; set; }
        public string extId { get; set; }
        public int MandantId { get; set; }
        public int KatId { get; set; }
        public int RphId { get; set; }
        public DateTime Von { get; set; }
        public DateTime Bis { get; set; }
        public string Bezeichnung { get; set; }
        public string Berechnung { get; set; }
        public int Anzahl { get; set; }
        public double Betrag { get; set; }
        public int Inklusiv { get; set; }
        public int Status { get; set; }
        public DateTime Lastchange { get; set; }
    }
}
