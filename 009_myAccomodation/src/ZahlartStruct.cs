/*
 * Reads one daily closing's values by key from a FormDataHandler and turns them into two
 * semicolon-separated export rows, one for cash and one for non-cash. The constructor derives
 * every field once. ToString_Bar and ToString_Unbar then pass their own label and amount to zeile,
 * which adds the shared register id, creation time and closing number.
 */
using System;
using System.Text;

namespace myAccomodation
{
    /// <summary>
    /// Two payment-type rows per daily closing for the export (payment.csv): cash and non-cash.
    /// </summary>
    public class ZahlartStruct
    {
        public int Z_NR = 0;
        public double BETRAG_BAR = 0;
        public double BETRAG_UNBAR = 0;

        public string Z_KASSE_ID = "";
        public string Z_ERSTELLUNG = "";

        public ZahlartStruct(FormDataHandler fdh)
        {
            // A missing serial number becomes "?" so the first column is never empty.
            Z_KASSE_ID = (fdh.get("tseseriennr") != null) ? (string)fdh.get("tseseriennr") : "?";

            // datum must be a boxed DateTime: a null value makes the unboxing throw a
            // NullReferenceException.
            DateTime dateval = (DateTime)fdh.get("datum");
            // Builds a local timestamp in the form year-month-dayThour:minute:second, with no
            // fraction or offset; each part is zero-padded, so 9 o'clock gives 09.
            Z_ERSTELLUNG = string.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", dateval.Year, dateval.Month, dateval.Day, dateval.Hour, dateval.Minute, dateval.Second);

            Z_NR = (int)fdh.get("id"); // des Tagesabschlusskassenbeleges
            // Cash less the cash withdrawals, as in cashpointclosing; non-cash is the rest of the
            // takings.
            BETRAG_BAR = (double)fdh.get("umsatzBar") - (double)fdh.get("entnahmeBar");
            // umsatzBar, entnahmeBar and Einnahmen must be boxed doubles, since a boxed int or
            // decimal makes the cast throw. With umsatzBar 500, entnahmeBar 120 and Einnahmen 800,
            // BETRAG_BAR is 380 and BETRAG_UNBAR is 300: the non-cash part subtracts the gross
            // cash takings, not the cash left after withdrawals.
            BETRAG_UNBAR = (double)fdh.get("Einnahmen") - (double)fdh.get("umsatzBar");
        }

        public string ToString_Bar()
        {
            return zeile("Bar", BETRAG_BAR);
        }

        public string ToString_Unbar()
        {
            return zeile("Unbar", BETRAG_UNBAR);
        }

        private string zeile(string sZahlart, double dBetrag)
        {
            StringBuilder sb = new StringBuilder();

            // Six columns joined by semicolons, with no trailing separator or line break: register
            // id, creation time, closing number, the payment type twice, then the amount.
            sb.AppendFormat("{0}", Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", Z_NR).Append(";");
            sb.AppendFormat("{0}", sZahlart).Append(";");
            sb.AppendFormat("{0}", sZahlart).Append(";");
            // The 0.00 format uses the current culture, so 380 is written as 380.00, or as 380,00
            // under a culture with a decimal comma.
            sb.AppendFormat("{0:0.00}", dBetrag);

            return sb.ToString();
        }
    }
}
