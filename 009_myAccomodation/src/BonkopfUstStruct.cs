/*
 * Holds one receipt's VAT totals for up to three tax rates and renders one semicolon-separated
 * line per rate. The constructor copies the receipt identity, the three rates and the sums from
 * the current FormDataHandler row. The caller then calls ToString(idx) once per rate with 1, 2 or
 * 3. It gets an empty string when idx is out of range or when that slot holds -1.
 */
namespace myAccomodation
{
    using System;

    public class BonkopfUstStruct
    {
        public string Z_KASSE_ID = "";
        public string Z_ERSTELLUNG = "";
        public int Z_NR;
        public string BON_ID = "";
        /// <summary>
        /// -1 marks an unused rate slot. ToString returns an empty string for such a slot.
        /// </summary>
        public int UST_SCHLUESSEL1 = -1;
        public int UST_SCHLUESSEL2 = -1;
        public int UST_SCHLUESSEL3 = -1;
        public double BON_BRUTTO;
        public double BON_NETTO;
        public double BON_UST1;
        public double BON_UST2;
        public double BON_UST3;

        public BonkopfUstStruct(FormDataHandler fdh)
        {
            Z_KASSE_ID = fdh.get("tseseriennr") != DBNull.Value ? (string)fdh.get("tseseriennr") : "?";
            DateTime dt = (DateTime)fdh.get("AbschlDatum");
            Z_ERSTELLUNG = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            Z_NR = (int)fdh.get("tagabschlid");
            BON_ID = String.Format("{0}", ((int)fdh.get("id")));

            // Each rate is formatted as text and parsed back as an int, so 19.0 formats as "19"
            // and becomes 19. A rate with a fractional part does not parse, and int.Parse throws
            // FormatException.
            UST_SCHLUESSEL1 = int.Parse(String.Format("{0}", (double)fdh.get("mwstSatz1")));
            UST_SCHLUESSEL2 = int.Parse(String.Format("{0}", (double)fdh.get("mwstSatz2")));
            UST_SCHLUESSEL3 = int.Parse(String.Format("{0}", (double)fdh.get("mwstSatz3")));

            BON_BRUTTO = (double)fdh.get("BruttoSumme");
            BON_UST1 = (double)fdh.get("MwstSumme1");
            BON_UST2 = (double)fdh.get("MwstSumme2");
            BON_UST3 = (double)fdh.get("MwstSumme3");
            BON_NETTO = (double)fdh.get("NettoSumme");
        }

        /// <summary>
        /// All three lines share the receipt identity and the gross and net totals; idx only
        /// selects the rate key and the VAT amount. For example, idx 2 with UST_SCHLUESSEL2 = 7
        /// writes 7 as the key column and ends with BON_UST2.
        /// </summary>
        public string ToString(int idx)
        {
            if (idx < 0 || idx > 3)
            {
                return "";
            }

            if (idx == 1 && UST_SCHLUESSEL1 == -1)
            {
                return "";
            }

            if (idx == 2 && UST_SCHLUESSEL2 == -1)
            {
                return "";
            }

            if (idx == 3 && UST_SCHLUESSEL3 == -1)
            {
                return "";
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("{0}", this.Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", this.Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", this.Z_NR).Append(";");
            sb.AppendFormat("{0}", this.BON_ID).Append(";");
            if (idx == 1)
            {
                sb.AppendFormat("{0}", this.UST_SCHLUESSEL1).Append(";");
            } else if (idx == 2)
            {
                sb.AppendFormat("{0}", this.UST_SCHLUESSEL2).Append(";");
            }
            else {
                sb.AppendFormat("{0}", this.UST_SCHLUESSEL3).Append(";");
            }
            // Amounts use five decimals with the current culture's separator, so 119 is written as
            // 119.00000.
            sb.AppendFormat("{0:0.00000}", this.BON_BRUTTO).Append(";");
            sb.AppendFormat("{0:0.00000}", this.BON_NETTO).Append(";");
            if (idx == 1)
            {
                sb.AppendFormat("{0:0.00000}", this.BON_UST1);
            } else if (idx == 2)
            {
                sb.AppendFormat("{0:0.00000}", this.BON_UST2);
            }
            else {
                sb.AppendFormat("{0:0.00000}", this.BON_UST3);
            }

            return sb.ToString();
        }
    }
}
