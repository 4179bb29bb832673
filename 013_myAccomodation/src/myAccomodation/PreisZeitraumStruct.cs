/*
 * Holds a pair of DateTime values, dtVon and dtBis, set together by the constructor and kept as
 * public, changeable fields.
 */
using System;
using Diagnostics = System.Diagnostics;

namespace myAccomodation
{
    /**
     * struct PreisZeitraumStruct
     */
    public class PreisZeitraumStruct
    {
        public DateTime dtVon;
        public DateTime dtBis;

        public PreisZeitraumStruct(DateTime v, DateTime b)
        {
            dtVon = v;
            dtBis = b;
        }

    }
}
