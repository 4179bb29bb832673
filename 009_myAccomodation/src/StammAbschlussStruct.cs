/*
 * Builds the closing master record for one daily closing from the current FormDataHandler row. It
 * holds the identity, timestamp, receipt range, business address and tax numbers, plus two payment
 * totals derived by subtraction. ToString writes the 16 fields in declaration order, separated by
 * semicolons.
 */
namespace myAccomodation
{
    using System;

    public class StammAbschlussStruct
    {
        public string Z_KASSE_ID = "";
        public string Z_ERSTELLUNG = "";
        public int Z_NR;
        public string Z_BUCHUNGSTAG = "";
        public string TAXONOMIE_VERSION = "";
        public string Z_START_ID = "";
        public string Z_ENDE_ID = "";
        public string NAME = "";
        public string STRASSE = "";
        public string PLZ = "";
        public string ORT = "";
        public string LAND = "";
        public string STNR = "";
        public string USTID = "";
        public double Z_SE_ZAHLUNGEN;
        public double Z_SE_BARZAHLUNGEN;

        public StammAbschlussStruct(FormDataHandler fdh)
        {
            Z_KASSE_ID = fdh.get("tseseriennr") != DBNull.Value ? (string)fdh.get("tseseriennr") : "?";
            // This row must provide Datum and ID, not the AbschlDatum and tagabschlid columns that
            // the receipt records read.
            DateTime dt = (DateTime)fdh.get("Datum");
            Z_ERSTELLUNG = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            Z_NR = (int)fdh.get("ID");
            // The booking day reuses the full creation timestamp, including the time part.
            Z_BUCHUNGSTAG = Z_ERSTELLUNG;
            TAXONOMIE_VERSION = "1.1";
            // drop first part (machine code) of start and end bon number
            Z_START_ID = String.Format("{0}", ((int)fdh.get("minbon")%10000));
            Z_ENDE_ID = String.Format("{0}", ((int)fdh.get("maxbon") % 10000));
            NAME = (string)fdh.get("firma1");
            STRASSE = (string)fdh.get("Strasse");
            PLZ = (string)fdh.get("Plz");
            ORT = (string)fdh.get("Ort");
            LAND = "Deutschland";
            STNR = (string)fdh.get("steuernr");
            USTID = (string)fdh.get("UStId");
            // Both totals subtract entnahmeBar. Einnahmen 500.00 with entnahmeBar 50.00 gives
            // 450.00, and umsatzBar 300.00 gives a cash total of 250.00.
            Z_SE_ZAHLUNGEN = (double)fdh.get("Einnahmen") - (double)fdh.get("entnahmeBar");
            Z_SE_BARZAHLUNGEN = (double)fdh.get("umsatzBar") - (double)fdh.get("entnahmeBar");

        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("{0}", this.Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", this.Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", this.Z_NR).Append(";");
            sb.AppendFormat("{0}", this.Z_BUCHUNGSTAG).Append(";");
            sb.AppendFormat("{0}", this.TAXONOMIE_VERSION).Append(";");
            sb.AppendFormat("{0}", this.Z_START_ID).Append(";");
            sb.AppendFormat("{0}", this.Z_ENDE_ID).Append(";");
            sb.AppendFormat("{0}", this.NAME).Append(";");
            sb.AppendFormat("{0}", this.STRASSE).Append(";");
            sb.AppendFormat("{0}", this.PLZ).Append(";");
            sb.AppendFormat("{0}", this.ORT).Append(";");
            sb.AppendFormat("{0}", this.LAND).Append(";");
            sb.AppendFormat("{0}", this.STNR).Append(";");
            sb.AppendFormat("{0}", this.USTID).Append(";");
            // Totals are written with two decimals in the current culture.
            sb.AppendFormat("{0:0.00}", this.Z_SE_ZAHLUNGEN).Append(";");
            sb.AppendFormat("{0:0.00}", this.Z_SE_BARZAHLUNGEN);

            return sb.ToString();
        }
    }
}
