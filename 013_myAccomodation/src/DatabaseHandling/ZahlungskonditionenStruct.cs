/*
 * Plain data record of auto-properties Id, Bezeichnung, Tage, Kondtext, Status and change info,
 * with lastchange defaulting to DateTime.MinValue.
 */
using System;

namespace DatabaseHandling
{
    public class ZahlungskonditionenStruct
    {
        public int Id { get; set; }
        public string Bezeichnung { get; set; }
        public int Tage { get; set; }
        public string Kondtext { get; set; }
        public int Status { get; set; }
        public DateTime lastchange { get; set; } = DateTime.MinValue;
        public int lastchangeuserid { get; set; }
    }
}
