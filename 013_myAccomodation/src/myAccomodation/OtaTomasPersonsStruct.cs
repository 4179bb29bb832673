/*
 * Holds one record of id, parentid, mandantid, personalter, anzpers and status as ints, plus a
 * lastchange timestamp. Each field sits behind a plain get/set property with no checks. All ints
 * start at 0 and lastchange starts at DateTime.MinValue.
 */
using System;

namespace myAccomodation
{
    public class OtaTomasPersonsStruct
    {
        private int id;
        private int parentid;
        private int mandantid;
        private int personalter;
        private int anzpers;
        private int status;
        private DateTime lastchange = DateTime.MinValue;

        public OtaTomasPersonsStruct()
        {
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public int ParentId
        {
            get { return parentid; }
            set { parentid = value; }
        }

        public int MandantId
        {
            get { return mandantid; }
            set { mandantid = value; }
        }


        public int PersonAlter
        {
            get { return personalter; }
            set { personalter = value; }
        }

        public int AnzPers
        {
            get { return anzpers; }
            set { anzpers = value; }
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

    }

}
