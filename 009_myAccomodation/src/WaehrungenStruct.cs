/*
 * Builds one currency row for a day-closing record. The currency is always "EUR", and the amount
 * is the record's incoming sum minus its outgoing sum. ToString writes it as five
 * semicolon-separated fields.
 */
using System;
using System.Text;

namespace myAccomodation
{
    public class WaehrungenStruct
    {
        public int Z_NR=0;
        public double ZAHLART_BETRAG_WAEH=0;

        public string Z_KASSE_ID="";
        public string Z_ERSTELLUNG="";
        
        public string ZAHLART_WAEH="";

        public WaehrungenStruct(FormDataHandler fdh)
        {
            // Unlike TseTransaktionenStruct, this checks for DBNull.Value, which gives "?" for a
            // database NULL.
            Z_KASSE_ID = (fdh.get("tseseriennr") != System.DBNull.Value) ? (string)fdh.get("tseseriennr") : "?";

            DateTime dateval = (DateTime)fdh.get("datum");
            Z_ERSTELLUNG = string.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", dateval.Year, dateval.Month, dateval.Day, dateval.Hour, dateval.Minute, dateval.Second);
            
            
            Z_NR = (int)fdh.get("id"); // des Tagesabschlusskassenbeleges
            ZAHLART_WAEH = "EUR";
            // A sum in of 150.5 and a sum out of 20 give 130.5. Both columns must hold doubles, or
            // the casts throw.
            ZAHLART_BETRAG_WAEH = (double)fdh.get("sumein") - (double)fdh.get("sumaus");


        }


        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("{0}", Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", Z_NR).Append(";");
            sb.AppendFormat("{0}", ZAHLART_WAEH).Append(";");
            // Formatted with two decimals in the current culture, so 130.5 is written as 130.50 or
            // 130,50.
            sb.AppendFormat("{0:0.00}", ZAHLART_BETRAG_WAEH);

            return sb.ToString();
        }
    }
}
