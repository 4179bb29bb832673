/*
 * Produces one price-determination line for a receipt position, containing a numeric VAT key and
 * the position's gross, net and VAT amounts. The constructor reads the current FormDataHandler row
 * and derives the key and the net amount. ToString writes the fields as semicolon-separated
 * columns.
 */
namespace myAccomodation
{
    using System;

    public class BonposPreisfindungStruct
    {
        // DSFinV-K Bonposition
        public string Z_KASSE_ID = "";
        public string Z_ERSTELLUNG = "";
        public int Z_NR;
        public string BON_ID = "";
        public string POS_ZEILE = "";
        public string TYP = "";
        public double UST_SCHLUESSEL;
        public double POS_BRUTTO;
        public double POS_NETTO;
        public double POS_UST;

        public BonposPreisfindungStruct(FormDataHandler fdh)
        {
            Z_KASSE_ID = fdh.get("tseseriennr") != DBNull.Value ? (string)fdh.get("tseseriennr") : "?";
            DateTime dt = (DateTime)fdh.get("AbschlDatum");
            Z_ERSTELLUNG = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            Z_NR = (int)fdh.get("tagabschlid");
            BON_ID = String.Format("{0}", ((int)fdh.get("id")));
            POS_ZEILE = String.Format("{0}", ((int)fdh.get("posnr")));
            // Every record from this class carries the fixed type base_amount.
            TYP = "base_amount";

            // The rate is compared exactly: 19 gives key 1, 7 gives key 2 and 0 gives key 6. Any
            // other value, such as 19.5 or 18.999, yields 0.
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
            POS_UST = (double)fdh.get("mwstbetrag");
            // Net is derived rather than read: gross 119.00 with VAT 19.00 gives 100.00. A tiny
            // floating-point remainder from the subtraction is rounded away by the five-decimal
            // output.
            POS_NETTO = POS_BRUTTO - POS_UST;
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("{0}", this.Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", this.Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", this.Z_NR).Append(";");
            sb.AppendFormat("{0}", this.BON_ID).Append(";");
            sb.AppendFormat("{0}", this.POS_ZEILE).Append(";");
            sb.AppendFormat("{0}", this.TYP).Append(";");
            // UST_SCHLUESSEL is a double written without a format, so key 1 prints as 1.
            sb.AppendFormat("{0}", this.UST_SCHLUESSEL).Append(";");
            sb.AppendFormat("{0:0.00000}", this.POS_BRUTTO).Append(";");
            sb.AppendFormat("{0:0.00000}", this.POS_NETTO).Append(";");
            sb.AppendFormat("{0:0.00000}", this.POS_UST);

            return sb.ToString();
        }
    }
}
