/*
 * Holds one configuration entry linking an arrangement id, a tenant id and a class id, with a
 * status and change tracking; it has only get and set properties.
 */
using System;

namespace myAccomodation
{
    public class OmsKlassenKonfigStruct
    {
        private int arrangementid;
        private int mandantid;
        private int klassenid;
        private int status;
        private int lastchangeuserid;
        /// <summary>
        /// lastchange starts at DateTime.MinValue while the int fields start at 0.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;

        public OmsKlassenKonfigStruct()
        {
        }

        public int ArrangementId { get => arrangementid; set => arrangementid = value; }
        public int MandantId { get => mandantid; set => mandantid = value; }
        public int KlassenId { get => klassenid; set => klassenid = value; }
        public int Status { get => status; set => status = value; }
        public DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public int LastchangeUserId { get => lastchangeuserid; set => lastchangeuserid = value; }

    }
}
