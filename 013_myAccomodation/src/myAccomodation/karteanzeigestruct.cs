/*
 * Pairs a LeistungseinheitStruct, set at construction, with an occupancy and a belegungWechsel
 * flag that stay at their defaults until assigned.
 */
namespace myAccomodation
{
    public class karteanzeigestruct
    {
        public LeistungseinheitStruct leistungeinheit;
        public BelegungenStruct belegung;
        public bool belegungWechsel;

        public karteanzeigestruct(LeistungseinheitStruct le)
        {
            leistungeinheit = le;
        }
    }
}
