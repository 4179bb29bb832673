/*
 * Carries four integer ids, LeistungsEinheitId, BuchPosId, BelegungId and GruppeId, together as
 * one mutable object. Each constructor sets a different subset of them, and any id it skips keeps
 * the int default of 0. Clone copies all four into a new instance, so the copy can be changed
 * without affecting the source.
 */
namespace myAccomodation
{
    public class LeistungBuchenTagData
    {
        private int leistungseinheitid;
        private int buchposid;
        private int belegungid;
        private int gruppeid;

        public LeistungBuchenTagData()
        {

        }

        /// <summary>
        /// Sets GruppeId to 0 explicitly, which is the same as the default, and leaves BuchPosId
        /// and BelegungId at 0.
        /// </summary>
        public LeistungBuchenTagData(int leid)
        {
            LeistungsEinheitId = leid;
            GruppeId = 0;
        }

        public LeistungBuchenTagData(int leid, int gid)
        {
            LeistungsEinheitId = leid;
            GruppeId = gid;
        }

        /// <summary>
        /// GruppeId is not assigned here, so it stays 0.
        /// </summary>
        public LeistungBuchenTagData(int leid, int bpid, int bid)
        {
            LeistungsEinheitId = leid;
            BuchPosId = bpid;
            BelegungId = bid;
        }

        public LeistungBuchenTagData(int leid, int bpid, int bid, int gid)
        {
            LeistungsEinheitId = leid;
            BuchPosId = bpid;
            BelegungId = bid;
            GruppeId = gid;
        }

        public int LeistungsEinheitId
        {
            get { return leistungseinheitid; }
            set { leistungseinheitid = value; }
        }
        public int BuchPosId
        {
            get { return buchposid; }
            set { buchposid = value; }
        }
        public int BelegungId
        {
            get { return belegungid; }
            set { belegungid = value; }
        }
        public int GruppeId
        {
            get { return gruppeid; }
            set { gruppeid = value; }
        }

        /// <summary>
        /// Starts from the parameterless constructor and then assigns every property, so any new
        /// field must also be copied here.
        /// </summary>
        public LeistungBuchenTagData Clone()
        {
            LeistungBuchenTagData tag = new LeistungBuchenTagData();

            tag.BuchPosId = BuchPosId;
            tag.BelegungId = BelegungId;
            tag.LeistungsEinheitId = LeistungsEinheitId;
            tag.GruppeId = GruppeId;

            return tag;
        }
    }
}
