/*
 * Plain data holder for one row of the schriftverkehr table, with one backing field and one
 * get/set property per column and no logic. SchriftverkehrBean.fillFDH fills it from a query row,
 * and save and archivieren write it back.
 */
namespace myAccomodation
{
    /////////////////////////////////////////////////////////////////////////////////////////
    /// struct
    public class SchriftverkehrStruct
    {
        /// <summary>
        /// Stays 0 until save writes back the id read after the insert.
        /// </summary>
        private int    id = 0;
        private int    mandantid = 0;
        private string art = "";
        private int    refid = 0;
        private int    refid2 = 0;
        private int    gastid = 0;
        private byte[] docdata = null;
        /// <summary>
        /// New instances default to 'docx', the doctype that getLastDocumentOnRefIds filters on.
        /// </summary>
        private string doctype = "docx";
        private int    status = 0;
        private System.DateTime lastchange = System.DateTime.MinValue;
        private int    lastchangeuserid = 0;
        /// <summary>
        /// Id of the row this one follows, defaulting to 0; getLastDocument walks these links to
        /// find the newest version.
        /// </summary>
        private int    prevdocid = 0;
        private byte[] xmldata = null;

        public SchriftverkehrStruct()
        {
        }

        public int Id { get => id; set => id = value; }
        public int MandantId { get => mandantid; set => mandantid = value; }
        public string Art { get => art; set => art = value; }
        public int RefId { get => refid; set => refid = value; }
        public int RefId2 { get => refid2; set => refid2 = value; }
        public int GastId { get => gastid; set => gastid = value; }
        public byte[] DocData { get => docdata; set => docdata = value; }
        public string DocType { get => doctype; set => doctype = value; }
        public int Status { get => status; set => status = value; }
        public System.DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public int LastchangeUserId { get => lastchangeuserid; set => lastchangeuserid = value; }
        public int PreviousDocumentId { get => prevdocid; set => prevdocid = value; }
        public byte[] XmlData { get => xmldata; set => xmldata = value; }
    }
}
