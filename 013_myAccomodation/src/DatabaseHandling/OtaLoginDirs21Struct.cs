using System;

namespace DatabaseHandling
{
    public class OtaLoginDirs21Struct
    {
        public int Id;
        public int MandantId;

        public int PropertyId { get; set; }
        public string PropertyPasswort { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// MinValue stays in place until a change time is assigned or read.
        /// </summary>
        public DateTime Lastchange { get; set; } = DateTime.MinValue;
        public int Lastchangeuserid { get; set; }
    }
}
