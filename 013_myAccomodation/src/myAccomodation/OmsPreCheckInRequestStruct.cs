/*
 * Carries one omsPreCheckInRequest row between OmsPreCheckInRequestBean and its callers; the
 * property names match the column names the bean reads and writes.
 */
using System;

namespace myAccomodation
{
    public class OmsPreCheckInRequestStruct
    {
        public int id { get; set; }
        public int mandantid { get; set; }
        public int ortid { get; set; }
        public int hausid { get; set; }
        public string uuid { get; set; } = "";
        public int internalid { get; set; }
        public int gastid { get; set; }
        public int belegungid { get; set; }
        public int buchungid { get; set; }
        public int buchposid { get; set; }
        /// <summary>
        /// Arrival and departure start at Util.getMinDate(), while lastchange starts at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime anreise { get; set; } = Util.getMinDate();
        public DateTime abreise { get; set; } = Util.getMinDate();
        public string email { get; set; } = "";
        public int ccmail { get; set; }
        public int sendmail { get; set; }
        /// <summary>
        /// Defaults to 'o', one of the two fillstatus values that getOpenRecordOnGastid treats as
        /// open.
        /// </summary>
        public string fillstatus { get; set; } = "o";
        public int testzugang { get; set; }
        public string link { get; set; } = "";
        public int status { get; set; }
        public DateTime lastchange { get; set; } = DateTime.MinValue;
        public int lastchangeuserid { get; set; }
    }
}
