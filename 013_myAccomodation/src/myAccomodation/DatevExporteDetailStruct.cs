/*
 * Holds one row of the datevExporteDetails table, tying an export (exportid) to one invoice by id,
 * number, ausfertigung and year, with its gross amount, a storniert flag and a last-change stamp.
 * The FormDataHandler constructor unboxes each column directly, except lastchangeuser and
 * storniert, which become 0 when get returns null.
 */
using System;

namespace myAccomodation
{
    /// <summary>
    /// Struktur Tabelle datevExporteDetails
    /// </summary>
    public class DatevExporteDetailStruct
    {
        private Int32 id;
        private Int32 exportid;
        private Int32 rechid;
        private Int32 rechnr;
        private Int32 ausfertigung;
        private Int32 rechjahr;
        private Double bruttobetrag;
        private DateTime lastchange = DateTime.MinValue;
        private Int32 lastchangeuser;
        private Int32 storniert;

        public DatevExporteDetailStruct()
        {
        }

        public DatevExporteDetailStruct(FormDataHandler fdh)
        {
            Id = (Int32)fdh.get("id");
            ExportId = (Int32)fdh.get("exportid");
            RechId = (Int32)fdh.get("rechid");
            RechNr = (Int32)fdh.get("rechnr");
            Ausfertigung = (Int32)fdh.get("ausfertigung");
            RechJahr = (Int32)fdh.get("rechjahr");
            // bruttobetrag must come back as Double for this unboxing cast to succeed.
            BruttoBetrag = (Double)fdh.get("bruttobetrag");
            Lastchange = (DateTime)fdh.get("lastchange");
            // get is called twice; a null result becomes 0, so a row with no lastchangeuser value
            // reads as user 0.
            Lastchangeuser = (fdh.get("lastchangeuser") != null) ? (Int32)fdh.get("lastchangeuser") : 0;
            // Same fallback as lastchangeuser: storniert reads as 0 when get returns null.
            Storniert = (fdh.get("storniert") != null) ? (Int32)fdh.get("storniert") : 0;
        }
        public int Id { get => id; set => id = value; }
        public int ExportId { get => exportid; set => exportid = value; }
        public int RechId { get => rechid; set => rechid = value; }
        public int RechNr { get => rechnr; set => rechnr = value; }
        public int Ausfertigung { get => ausfertigung; set => ausfertigung = value; }
        public int RechJahr { get => rechjahr; set => rechjahr = value; }
        public double BruttoBetrag { get => bruttobetrag; set => bruttobetrag = value; }
        public DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public int Lastchangeuser { get => lastchangeuser; set => lastchangeuser = value; }
        public int Storniert { get => storniert; set => storniert = value; }
    }
}
