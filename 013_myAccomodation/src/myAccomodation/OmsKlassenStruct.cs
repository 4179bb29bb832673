/*
 * Carries one omsKlassen row between OmsKlassenBean and its callers, with one property for each
 * column the bean reads and writes.
 */
using System;

namespace myAccomodation
{
    public class OmsKlassenStruct
    {
        private int id;
        private int mandantid;
        private int status;
        private int lastchangeuserid;
        /// <summary>
        /// Starts as an empty string, so Bezeichnung is not null before it is set.
        /// </summary>
        private string bezeichnung = "";
        /// <summary>
        /// DateTime.MinValue is also the value OmsKlassenBean uses when lastchange is null or
        /// DBNull.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;

        public OmsKlassenStruct()
        {
        }

        public int Id { get => id; set => id = value; }
        public int MandantId { get => mandantid; set => mandantid = value; }
        public string Bezeichnung { get => bezeichnung; set => bezeichnung = value; }
        public int Status { get => status; set => status = value; }
        public DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public int LastchangeUserId { get => lastchangeuserid; set => lastchangeuserid = value; }
    }
}
