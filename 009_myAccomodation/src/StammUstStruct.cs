/*
 * Builds up to three semicolon-separated VAT records for one daily closing from a FormDataHandler.
 * The constructor reads the register id, the closing timestamp and number, and three rates. Each
 * rate is mapped to a key by exact comparison. ToString(idx) then emits the record for rate 1, 2
 * or 3.
 */
using System;
using System.Linq;
using System.Text;

namespace myAccomodation
{
    public class StammUstStruct
    {
        public int    Z_NR = 0;
        public string Z_KASSE_ID = "";
        public string Z_ERSTELLUNG = "";
        /// <summary>
        /// -1 marks an unset slot. The constructor assigns all three rates, so -1 remains only if
        /// the source value is -1 or a field is changed afterwards.
        /// </summary>
        public int    UST_SCHLUESSEL1 = -1;
        public double UST_SATZ1 = -1;
        public int    UST_SCHLUESSEL2 = -1;
        public double UST_SATZ2 = -1;
        public int    UST_SCHLUESSEL3 = -1;
        public double UST_SATZ3 = -1;
        public string UST_BESCHR = "";

        public StammUstStruct(FormDataHandler fdh )
        {
            // The fallback "?" applies only when the value is DBNull.Value.
            Z_KASSE_ID = fdh.get("tseseriennr") != DBNull.Value ? (string)fdh.get("tseseriennr") : "?";
            DateTime d = (DateTime)fdh.get("AbschlDatum");
            Z_ERSTELLUNG = string.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}",
                d.Year,
                d.Month,
                d.Day,
                d.Hour,
                d.Minute,
                d.Second);
            Z_NR = (int)fdh.get("tagabschlid");
            
            // Unboxing needs a boxed double; a boxed decimal or int throws InvalidCastException.
            double s1 = (double)fdh.get("MwstSatz1");
            double s2 = (double)fdh.get("MwstSatz2");
            double s3 = (double)fdh.get("MwstSatz3");

            UST_SATZ1 = s1;
            // Exact double comparison maps 19 to 1, 7 to 2 and 0 to 6, and any other rate to 0;
            // 19.0 matches, but 18.99 yields 0.
            if ( s1 == 19)
            {
                UST_SCHLUESSEL1 = 1;
            }
            else if (s1 == 7)
            {
                UST_SCHLUESSEL1 = 2;
            }
            else if (s1 == 0)
            {
                UST_SCHLUESSEL1 = 6;
            }
            else
            {
                UST_SCHLUESSEL1 = 0;
            }
            
            UST_SATZ2 = s2;
            if (s2 == 19)
            {
                UST_SCHLUESSEL2 = 1;
            }
            else if (s2 == 7)
            {
                UST_SCHLUESSEL2 = 2;
            }
            else if (s2 == 0)
            {
                UST_SCHLUESSEL2 = 6;
            }
            else
            {
                UST_SCHLUESSEL2 = 0;
            }
            
            
            UST_SATZ3 = s3;
            if (s3 == 19)
            {
                UST_SCHLUESSEL3 = 1;
            }
            else if (s3 == 7)
            {
                UST_SCHLUESSEL3 = 2;
            }
            else if (s3 == 0)
            {
                UST_SCHLUESSEL3 = 6;
            }
            else
            {
                UST_SCHLUESSEL3 = 0;
            }
            
            
        }
        /// <summary>
        /// Out-of-range indexes and slots still at -1 give an empty string. The check lets idx 0
        /// through, and it takes the else branch, so it prints slot 3. Example: idx 2 with rate 7
        /// gives "id;timestamp;nr;2;7.00;" and then UST_BESCHR. The rate is formatted in the
        /// current culture, so the separator may be a comma.
        /// </summary>
        public string ToString(int idx)
        {
            if (idx<0 || idx>3) { return ""; }
            if ( idx==1 && UST_SATZ1 == -1) { return ""; }
            if ( idx==2 && UST_SATZ2 == -1) { return ""; }
            if ( idx==3 && UST_SATZ3 == -1) { return ""; }
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}", Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", Z_NR).Append(";");
            if (idx == 1)
            {
                sb.AppendFormat("{0}", UST_SCHLUESSEL1).Append(";");
                sb.AppendFormat("{0:0.00}", UST_SATZ1).Append(";");
            }
            else if (idx == 2)
            {
                sb.AppendFormat("{0}", UST_SCHLUESSEL2).Append(";");
                sb.AppendFormat("{0:0.00}", UST_SATZ2).Append(";");
            }
            else
            {
                sb.AppendFormat("{0}", UST_SCHLUESSEL3).Append(";");
                sb.AppendFormat("{0:0.00}", UST_SATZ3).Append(";");
            }
            
            // The constructor never sets UST_BESCHR, so unless it is assigned the record ends in a
            // bare ";".
            sb.AppendFormat("{0}", UST_BESCHR);
            return sb.ToString();
            }
    }
}
