/*
 * Builds one semicolon-separated receipt-header record from the current row of a FormDataHandler.
 * The constructor reads the row's columns once and copies or derives them into public fields, and
 * ToString joins those fields in a fixed column order. Every value is cast directly, so a column
 * boxed as a different type makes the cast throw. Fields the constructor never sets, such as
 * TERMINAL_ID, stay empty and still produce an empty column.
 */
namespace myAccomodation
{
    using System;

    public class BonkopfStruct
    {
        public string Z_KASSE_ID = "";
        public string Z_ERSTELLUNG = "";
        public int Z_NR;
        public string BON_ID = "";
        public int BON_NR;
        public string BON_TYP = "";
        public string BON_NAME = "";
        public string TERMINAL_ID = "";
        public string BON_STORNO = "";
        public string BON_START = "";
        public string BON_ENDE = "";
        public string BEDIENER_ID = "";
        public string BEDIENER_NAME = "";
        public double UMS_BRUTTO;
        public string KUNDE_NAME = "";
        public string KUNDE_ID = "";
        public string KUNDE_TYP = "";
        public string KUNDE_STRASSE = "";
        public string KUNDE_PLZ = "";
        public string KUNDE_ORT = "";
        public string KUNDE_LAND = "";
        public string KUNDE_USTID = "";
        public string BON_NOTIZ = "";

        public BonkopfStruct(FormDataHandler fdh)
        {
            // A database null serial number becomes "?" instead of failing the string cast.
            Z_KASSE_ID = fdh.get("tseseriennr") != DBNull.Value ? (string)fdh.get("tseseriennr") : "?";
            DateTime dt = (DateTime)fdh.get("AbschlDatum");
            // The timestamp is zero-padded as year-month-dayThour:minute:second, so hour 9 and
            // minute 5 are written as 09:05. No time zone and no fractional seconds are added.
            Z_ERSTELLUNG = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            Z_NR = (int)fdh.get("tagabschlid");

            BON_ID = String.Format("{0}", ((int)fdh.get("id")));
            BON_NR = (int)fdh.get("rechnr");
            // Deleted and cancelled receipts are both typed as a cancellation and flagged J,
            // whatever the payment account. Every other status goes through the account mapping
            // below and is flagged N.
            if ((int)fdh.get("status") == Constants.STATUS_GELOESCHT || (int)fdh.get("status") == Constants.STATUS_STORNIERT)
            {
                BON_TYP = "AVBelegstorno";
                BON_STORNO = "J";
            }
            else
            {
                int konto = (int)fdh.get("zahlkonto");
                // Constants.KONTO_BARZAHLUNG and accounts 8001 and 8002 give Beleg. Accounts 8003
                // and 8004 give AVTransfer, and Constants.KONTO_UEBERWEISUNG gives AVRechnung. Any
                // other account falls back to Beleg, so BON_TYP is never left empty.
                if (konto == Constants.KONTO_BARZAHLUNG || konto == 8001 || konto == 8002)
                {
                    BON_TYP = "Beleg";
                }
                else if (konto == 8003 || konto == 8004)
                {
                    BON_TYP = "AVTransfer";
                }
                else if (konto == Constants.KONTO_UEBERWEISUNG)
                {
                    BON_TYP = "AVRechnung";
                }
                else
                {
                    BON_TYP = "Beleg";
                }

                BON_STORNO = "N";
            }

            // zahlbetrag must be boxed as a double. An int or decimal value would make this
            // unboxing cast throw.
            UMS_BRUTTO = (double)fdh.get("zahlbetrag");
            BON_NAME = "Beleg";
            BON_START = fdh.get("Start") != DBNull.Value ? (string)fdh.get("Start") : "";
            BON_ENDE = fdh.get("Ende") != DBNull.Value ? (string)fdh.get("Ende") : "";
            BEDIENER_ID = (string)fdh.get("logon");
            // A null username becomes an empty column.
            BEDIENER_NAME = fdh.get("username") != null ? (string)fdh.get("username") : "";
            BON_NOTIZ = (string)fdh.get("verwendung");
            KUNDE_ID = String.Format("{0}", ((int)fdh.get("gastid")));
            KUNDE_LAND = "";
            // The name is last name, comma, first name. An empty first name leaves the value
            // ending in ", ".
            KUNDE_NAME = (string)fdh.get("nachname") + ", " + (string)fdh.get("vorname");
            KUNDE_ORT = (string)fdh.get("ort");
            KUNDE_PLZ = (string)fdh.get("plz");
            KUNDE_STRASSE = (string)fdh.get("strasse");
            KUNDE_TYP = "";
            KUNDE_USTID = "";
        }

        /// <summary>
        /// Writes the 23 fields in declaration order, separated by semicolons, with no trailing
        /// separator. Values are inserted as they are, without quoting or escaping.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("{0}", this.Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", this.Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", this.Z_NR).Append(";");
            sb.AppendFormat("{0}", this.BON_ID).Append(";");
            sb.AppendFormat("{0}", this.BON_NR).Append(";");
            sb.AppendFormat("{0}", this.BON_TYP).Append(";");
            sb.AppendFormat("{0}", this.BON_NAME).Append(";");
            sb.AppendFormat("{0}", this.TERMINAL_ID).Append(";");
            sb.AppendFormat("{0}", this.BON_STORNO).Append(";");
            sb.AppendFormat("{0}", this.BON_START).Append(";");
            sb.AppendFormat("{0}", this.BON_ENDE).Append(";");
            sb.AppendFormat("{0}", this.BEDIENER_ID).Append(";");
            sb.AppendFormat("{0}", this.BEDIENER_NAME).Append(";");
            // Two decimals with the current culture's separator, so 12.5 is written as 12.50 or
            // 12,50 depending on the thread culture.
            sb.AppendFormat("{0:0.00}", this.UMS_BRUTTO).Append(";");
            sb.AppendFormat("{0}", this.KUNDE_NAME).Append(";");
            sb.AppendFormat("{0}", this.KUNDE_ID).Append(";");
            sb.AppendFormat("{0}", this.KUNDE_TYP).Append(";");
            sb.AppendFormat("{0}", this.KUNDE_STRASSE).Append(";");
            sb.AppendFormat("{0}", this.KUNDE_PLZ).Append(";");
            sb.AppendFormat("{0}", this.KUNDE_ORT).Append(";");
            sb.AppendFormat("{0}", this.KUNDE_LAND).Append(";");
            sb.AppendFormat("{0}", this.KUNDE_USTID).Append(";");
            sb.AppendFormat("{0}", this.BON_NOTIZ);

            return sb.ToString();
        }
    }
}
