using System;

namespace myAccomodation
{
    /// <summary>
    /// One row of mandanten. Id 0 means not stored yet.
    /// </summary>
    public class MandantenStruct
    {
        public int Id { get; set; }
        /// <summary>
        /// Column mandantname (at most 50 characters).
        /// </summary>
        public string Name { get; set; } = "";
        /// <summary>
        /// 1 = the occupancy overview map is used.
        /// </summary>
        public int Uebersicht { get; set; }
        public string Grafikdatei { get; set; } = "";
        /// <summary>
        /// 1 = this client signs no receipts with a TSE.
        /// </summary>
        public int NoTSE { get; set; }
        public int Status { get; set; }
    }
}
