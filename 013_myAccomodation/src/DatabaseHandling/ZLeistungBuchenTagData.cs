/*
 * Plain holder for one row that ties a Leistungseinheit, a Buchung, a Belegung and a
 * Zusatzleistung together by id, plus its own Id; it carries no logic, and every id is 0 until
 * set.
 */
namespace DatabaseHandling
{
    public class ZLeistungBuchenTagData
    {
        private int id;
		private int leistungseinheitid;
		private int buchungid;
		private int zusatzleistungid;
		private int belegungid;

        public ZLeistungBuchenTagData()
        {
        }
        /// <summary>
        /// Fills only the three linking ids, so ZusatzleistungId and Id remain 0 until they are set
        /// through their properties.
        /// </summary>
        public ZLeistungBuchenTagData(int leid, int buid, int belid)
        {
            this.LeistungseinheitId = leid;
            this.BuchungId = buid;
            this.BelegungId = belid;
        }
        /// <summary>
        /// The argument order is id, Leistungseinheit, Buchung (bpid), Zusatzleistung, Belegung;
        /// bpid is stored as BuchungId.
        /// </summary>
        public ZLeistungBuchenTagData(int mid, int leid, int bpid, int zlid, int belid)
        {
            this.LeistungseinheitId = leid;
            this.BuchungId = bpid;
            this.ZusatzleistungId = zlid;
            this.Id = mid;
            this.BelegungId = belid;
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int LeistungseinheitId
        {
            get { return leistungseinheitid; }
            set { leistungseinheitid = value; }
        }
        public int BuchungId
        {
            get { return buchungid; }
            set { buchungid = value; }
        }
        public int BelegungId
        {
            get { return belegungid; }
            set { belegungid = value; }
        }
        public int ZusatzleistungId
        {
            get { return zusatzleistungid; }
            set { zusatzleistungid = value; }
        }
    }
}
