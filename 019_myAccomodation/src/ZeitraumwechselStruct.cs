/*
 * Holds a price for the span from von to bis as public fields.
 */
using System;

namespace myAccomodation
{
    public class ZeitraumwechselStruct
    {
        public DateTime von;
        public DateTime bis;
        public double preis;
    }
}
