/*
 * Groups two ids (leistungid, einheitid), their number strings, a Kategorie string, a
 * BelegungenStruct and a Bezeichnung string into one record; the constructor sets all seven public
 * fields from its parameters in order.
 */
using myAccomodation;

namespace myAccomodation
{
    public class LBWZimmerNodeStruct
    {
        public int leistungid;
        public int einheitid;
        public string LeistungNummer;
        public string EinheitNummer;
        public string Kategorie;
        public BelegungenStruct Belegung;
        public string Bezeichnung;
        public LBWZimmerNodeStruct(int lid, int eid, string ln, string en, string k, BelegungenStruct bs, string bez)
        {
            leistungid = lid;
            einheitid = eid;
            LeistungNummer = ln;
            EinheitNummer = en;
            Kategorie = k;
            Belegung = bs;
            Bezeichnung = bez; 
        }
    }
}
