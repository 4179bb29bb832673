/*
 * Holds one mandant's configuration in memory as OmsKonfigBean reads and writes it: one private
 * field per omsKonfig column, each behind a plain get/set property with no checks.
 */
using System;

namespace myAccomodation
{
    public class OmsKonfigStruct
    {
        private int mandantid;
        private int ortid;
        private int hausid;
        private int xoffset;
        private int yoffset;
        private int testzugang;
        private int status;
        /// <summary>
        /// Defaults for an instance built without loading: lastchange is DateTime.MinValue, the two
        /// strings are empty rather than null, and pdfTimeout is 20. All other ints start at 0.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuserid;
        private string drucker = "";
        private string precheckintoken = "";
        private int pdfTimeout = 20;

        public OmsKonfigStruct()
        {
        }

        public int MandantId
        {
            get { return mandantid; }
            set { mandantid = value; }
        }

        public int OrtId
        {
            get { return ortid; }
            set { ortid = value; }
        }

        public int HausId
        {
            get { return hausid; }
            set { hausid = value; }
        }

        public int XOffset
        {
            get { return xoffset; }
            set { xoffset = value; }
        }

        public int YOffset
        {
            get { return yoffset; }
            set { yoffset = value; }
        }

        public int Testzugang
        {
            get { return testzugang; }
            set { testzugang = value; }
        }
        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }

        public int LastchangeUserId
        {
            get { return lastchangeuserid; }
            set { lastchangeuserid = value; }
        }

        public string Drucker
        {
            get { return drucker; }
            set { drucker = value; }
        }

        /// <summary>
        /// The property name keeps the lower-case start of the column it maps to, preCheckInToken,
        /// unlike the other properties.
        /// </summary>
        public string preCheckInToken
        {
            get { return precheckintoken; }
            set { precheckintoken = value; }
        }

        public int PdfTimeout
        {
            get { return pdfTimeout; }
            set { pdfTimeout = value; }
        }

    }
}
