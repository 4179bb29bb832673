/*
 * Writes the VAT breakdown of one receipt position as a semicolon-separated line. The line holds
 * the receipt and position identity, a numeric VAT key derived from the rate, and the gross, net
 * and VAT amounts. The key and the net amount are derived the same way as in
 * BonposPreisfindungStruct, but this line has no type column.
 */
namespace myAccomodation
{
    using System;

    public class BonposUstStruct
    {
        public string Z_KASSE_ID = "";
        public string Z_ERSTELLUNG = "";
        public int Z_NR;
        public string BON_ID = "";
        public string POS_ZEILE = "";
        public double UST_SCHLUESSEL;
        public double POS_BRUTTO;
        public double POS_NETTO;
        public double POS_UST;

        public BonposUstStruct(FormDataHandler fdh)
        {
            Z_KASSE_ID = fdh.get("tseseriennr") != DBNull.Value ? (string)fdh.get("tseseriennr") : "?";
            DateTime dt = (DateTime)fdh.get("AbschlDatum");
            Z_ERSTELLUNG = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            Z_NR = (int)fdh.get("tagabschlid");
            BON_ID = String.Format("{0}", ((int)fdh.get("id")));
            POS_ZEILE = String.Format("{0}", ((int)fdh.get("posnr")));

            // Exact match on the rate: 19 gives key 1, 7 gives 2, 0 gives 6, and anything else
            // gives 0; for example, 16 yields 0.
            double mwstsatz = (double)fdh.get("mwstsatz");
            if (mwstsatz == 19)
            {
                UST_SCHLUESSEL = 1;
            }
            else if (mwstsatz == 7)
            {
                UST_SCHLUESSEL = 2;
            }
            else if (mwstsatz == 0)
            {
                UST_SCHLUESSEL = 6;
            }
            else
            {
                UST_SCHLUESSEL = 0;     // Fehler
            }

            POS_BRUTTO = (double)fdh.get("gbrutto");
            POS_UST = (double)fdh.get("MwstBetrag");
            // Net is gross minus VAT: gross 107.00 with VAT 7.00 gives 100.00.
            POS_NETTO = POS_BRUTTO - POS_UST;
        }

        /// <summary>
        /// Nine columns with amounts in five decimals in the current culture, and no trailing
        /// semicolon.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("{0}", this.Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", this.Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", this.Z_NR).Append(";");
            sb.AppendFormat("{0}", this.BON_ID).Append(";");
            sb.AppendFormat("{0}", this.POS_ZEILE).Append(";");
            sb.AppendFormat("{0}", this.UST_SCHLUESSEL).Append(";");
            sb.AppendFormat("{0:0.00000}", this.POS_BRUTTO).Append(";");
            sb.AppendFormat("{0:0.00000}", this.POS_NETTO).Append(";");
            sb.AppendFormat("{0:0.00000}", this.POS_UST);

            return sb.ToString();
        }
    }
}
