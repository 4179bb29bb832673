/*
 * Plain holder for one row that links an Angebot id to a Zusatzleistung id and has its own Id; it
 * has no logic, and every field is 0 until set.
 */
namespace DatabaseHandling
{
    public class ZLeistungAngebotTagData
    {
        private int id;
		private int angebotid;
		private int zusatzleistungid;

        public ZLeistungAngebotTagData()
        {
        }
        /// <summary>
        /// Sets only AngebotId; Id and ZusatzleistungId stay 0.
        /// </summary>
        public ZLeistungAngebotTagData(int aid)
        {
            this.AngebotId = aid;
        }
        /// <summary>
        /// The first argument becomes Id, the second AngebotId and the third ZusatzleistungId.
        /// </summary>
        public ZLeistungAngebotTagData(int mid, int aid, int zlid)
        {
            this.AngebotId = aid;
            this.ZusatzleistungId = zlid;
            this.Id = mid;
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int AngebotId
        {
            get { return angebotid; }
            set { angebotid = value; }
        }
        public int ZusatzleistungId
        {
            get { return zusatzleistungid; }
            set { zusatzleistungid = value; }
        }
    }
}
