/*
 * Data record for one otamappingAlter row with auto-properties; strings default to null and
 * Lastchange to default(DateTime), which is DateTime.MinValue, until set.
 */
using System;

namespace DatabaseHandling
{
    public class OtaMappingAlterStruct
    {
        public int Id { get; set; }
        public int MandantId { get; set; }
        public string ExtSystem { get; set; }
        public string ExtId { get; set; }
        public int minAge { get; set; }
        public int maxAge { get; set; }
        public int Arrangementid { get; set; }
        public int Status { get; set; }
        public DateTime Lastchange { get; set; }
        public int Lastchangeuserid { get; set; }
    }
}
