/*
 * Builds the master record describing the register for one closing, as a semicolon-separated line.
 * Only the serial number, timestamp and closing number come from the FormDataHandler row. Brand,
 * model, software version, currency and the N flag are fixed in code, and the KASSE_SERIENNR
 * column repeats Z_KASSE_ID.
 */
namespace myAccomodation
{
    using System;

    public class StammKassenStruct
    {
        public string Z_KASSE_ID = "";
        public string Z_ERSTELLUNG = "";
        public int Z_NR;
        // Statt Kasse : Hotelbetrieb
        public string KASSE_BRAND = "";
        public string KASSE_MODELL = "";
        public string KASSE_SERIENNR = "";
        public string KASSE_SW_BRAND = "";
        public string KASSE_SW_VERSION = "";
        public string KASSE_BASISWAEH_CODE = "";
        public string KEINE_UST_ZUORDNUNG = "";

        public StammKassenStruct(FormDataHandler fdh)
        {
            // A database null serial number becomes "?", and that value is also copied into
            // KASSE_SERIENNR.
            Z_KASSE_ID = fdh.get("tseseriennr") != DBNull.Value ? (string)fdh.get("tseseriennr") : "?";
            DateTime dt = (DateTime)fdh.get("datum");
            Z_ERSTELLUNG = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            Z_NR = (int)fdh.get("ID");
            KASSE_BRAND = "myAccomodation";
            KASSE_MODELL = "Version 5";
            KASSE_SERIENNR = Z_KASSE_ID;
            KASSE_SW_BRAND = "myAccomodation";
            KASSE_SW_VERSION = "5.2";
            KASSE_BASISWAEH_CODE = "EUR";
            KEINE_UST_ZUORDNUNG = "N";
        }

        /// <summary>
        /// Ten columns in declaration order, with no trailing semicolon.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("{0}", this.Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", this.Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", this.Z_NR).Append(";");
            sb.AppendFormat("{0}", this.KASSE_BRAND).Append(";");
            sb.AppendFormat("{0}", this.KASSE_MODELL).Append(";");
            sb.AppendFormat("{0}", this.KASSE_SERIENNR).Append(";");
            sb.AppendFormat("{0}", this.KASSE_SW_BRAND).Append(";");
            sb.AppendFormat("{0}", this.KASSE_SW_VERSION).Append(";");
            sb.AppendFormat("{0}", this.KASSE_BASISWAEH_CODE).Append(";");
            sb.AppendFormat("{0}", this.KEINE_UST_ZUORDNUNG);

            return sb.ToString();
        }
    }
}
