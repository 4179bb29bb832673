/*
 * Describes how one receipt was paid, as a single semicolon-separated line built from the current
 * FormDataHandler row. Only the cash account counts as Bar; every other account is reported as
 * Unbar. The currency is always EUR, and the paid amount fills both the payment-currency and
 * base-currency columns.
 */
namespace myAccomodation
{
    using System;

    public class BonkopfZahlartenStruct
    {
        public string Z_KASSE_ID = "";
        public string Z_ERSTELLUNG = "";
        public int Z_NR;
        public string BON_ID = "";
        public string ZAHLART_TYP = "";
        public string ZAHLART_NAME = "";
        public string ZAHLWAEH_CODE = "";
        public double ZAHLWAEH_BETRAG;
        public double BASISWAEH_BETRAG;

        public BonkopfZahlartenStruct(FormDataHandler fdh)
        {
            Z_KASSE_ID = fdh.get("tseseriennr") != DBNull.Value ? (string)fdh.get("tseseriennr") : "?";
            DateTime dt = (DateTime)fdh.get("AbschlDatum");
            Z_ERSTELLUNG = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            Z_NR = (int)fdh.get("tagabschlid");
            BON_ID = String.Format("{0}", ((int)fdh.get("id")));
            // Any account other than Constants.KONTO_BARZAHLUNG, including transfers, is reported
            // as Unbar.
            if ((int)fdh.get("zahlkonto") == Constants.KONTO_BARZAHLUNG)
            {
                ZAHLART_TYP = "Bar";
                ZAHLART_NAME = "Bar";
            }
            else
            {
                ZAHLART_TYP = "Unbar";
                ZAHLART_NAME = "Unbar";
            }

            ZAHLWAEH_CODE = "EUR";
            ZAHLWAEH_BETRAG = (double)fdh.get("zahlbetrag");
            // No conversion is applied because the currency is fixed to EUR, so both amount
            // columns are identical.
            BASISWAEH_BETRAG = ZAHLWAEH_BETRAG;
        }

        /// <summary>
        /// Nine columns in declaration order, amounts with two decimals, and no trailing semicolon.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("{0}", this.Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", this.Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", this.Z_NR).Append(";");
            sb.AppendFormat("{0}", this.BON_ID).Append(";");
            sb.AppendFormat("{0}", this.ZAHLART_TYP).Append(";");
            sb.AppendFormat("{0}", this.ZAHLART_NAME).Append(";");
            sb.AppendFormat("{0}", this.ZAHLWAEH_CODE).Append(";");
            sb.AppendFormat("{0:0.00}", this.ZAHLWAEH_BETRAG).Append(";");
            sb.AppendFormat("{0:0.00}", this.BASISWAEH_BETRAG);

            return sb.ToString();
        }
    }
}
