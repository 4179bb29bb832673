/*
 * Plain data record holding three integers, Id, AngebotId and LeistungId, which are set either
 * through the properties or all at once through the three-argument constructor.
 */
namespace DatabaseHandling
{
    public class AngebotBuchenTagData
    {
        private int id;

        public AngebotBuchenTagData()
        {
        }

        /// <summary>
        /// Arguments map by name as mid to Id, aid to AngebotId and lid to LeistungId, so new
        /// AngebotBuchenTagData(1, 2, 3) gives Id 1, AngebotId 2 and LeistungId 3.
        /// </summary>
        public AngebotBuchenTagData(int mid, int aid, int lid)
        {
            Id = mid;
            LeistungId = lid;
            AngebotId = aid;
        }

        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        private int angebotid;

        private int leistungid;

        public int LeistungId
        {
            get
            {
                return leistungid;
            }
            set
            {
                leistungid = value;
            }
        }

        public int AngebotId
        {
            get
            {
                return angebotid;
            }
            set
            {
                angebotid = value;
            }
        }
    }
}
