/*
 * Builds the location master record for one closing from the current FormDataHandler row, as one
 * semicolon-separated line. The location name is firma1. When firma1 is empty, the name is
 * nachname, with vorname appended after a comma when present.
 */
namespace myAccomodation
{
    using System;

    public class StammOrteStruct
    {
        // Betriebsstätte
        public string Z_KASSE_ID = "";
        public string Z_ERSTELLUNG = "";
        public int Z_NR;
        public string LOC_NAME = "";
        public string LOC_STRASSE = "";
        public string LOC_PLZ = "";
        public string LOC_ORT = "";
        public string LOC_LAND = "";
        public string LOC_USTID = "";

        public StammOrteStruct(FormDataHandler fdh)
        {
            // A database null serial number makes this direct cast throw InvalidCastException.
            Z_KASSE_ID = (string)fdh.get("tseseriennr");
            DateTime dt = (DateTime)fdh.get("datum");
            Z_ERSTELLUNG = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            Z_NR = (int)fdh.get("ID");
            LOC_NAME = (string)fdh.get("firma1");
            // With firma1 empty, nachname A and vorname B give "A, B". With vorname also empty,
            // the name is just "A".
            if (LOC_NAME.Length == 0)
            {
                LOC_NAME = (string)fdh.get("nachname");
                if (((string)fdh.get("vorname")).Length > 0)
                {
                    LOC_NAME += ", " + (string)fdh.get("vorname");
                }
            }
            LOC_STRASSE = (string)fdh.get("strasse");
            LOC_PLZ = (string)fdh.get("plz");
            LOC_ORT = (string)fdh.get("ort");
            // The country is fixed rather than read from the row.
            LOC_LAND = "Deutschland";
            LOC_USTID = (string)fdh.get("ustid");
        }

        /// <summary>
        /// Nine columns in declaration order, with no trailing semicolon.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("{0}", this.Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", this.Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", this.Z_NR).Append(";");
            sb.AppendFormat("{0}", this.LOC_NAME).Append(";");
            sb.AppendFormat("{0}", this.LOC_STRASSE).Append(";");
            sb.AppendFormat("{0}", this.LOC_PLZ).Append(";");
            sb.AppendFormat("{0}", this.LOC_ORT).Append(";");
            sb.AppendFormat("{0}", this.LOC_LAND).Append(";");
            sb.AppendFormat("{0}", this.LOC_USTID);

            return sb.ToString();
        }
    }
}
