/*
 * Plain holder with five public int fields and references to a LeistungseinheitStruct and a
 * LeistungStruct, without behaviour.
 */
using Diagnostics = System.Diagnostics;

namespace myAccomodation
{
    /**
     * struct Personenanzahl
     */
    public class PersonenanzahlCheck
    {
        public int leid;
        public int erw;
        public int jug;
        public int knd;
        public int pers;
        public LeistungseinheitStruct leistungseinheit;
        public LeistungStruct leistung;
    }
}
