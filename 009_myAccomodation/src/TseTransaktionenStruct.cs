/*
 * Builds one export row for a receipt from a query result read through FormDataHandler. ToString
 * writes it as a line of thirteen semicolon-separated fields. Missing optional columns become "?"
 * or empty text, while a missing date or id ends filling early through the exception handler.
 */
using System;

namespace myAccomodation
{
    public class TseTransaktionenStruct
    {
        public int Z_NR=0;
        public int TSE_ID = 0;
        /// <summary>
        /// Set when the query row has no tseid, meaning the receipt has no TSE transaction.
        /// </summary>
        public bool bNotUse = false;

        public string Z_KASSE_ID="";
        public string Z_ERSTELLUNG="";

        public string BON_ID="";
        public string TSE_TANR="0";
        public string TSE_TA_START="";
        public string TSE_TA_ENDE="";
        public string TSE_TA_VORGANGSART="";
        public string TSE_TA_SIGZ="0";
        public string TSE_TA_SIG="";
        public string TSE_TA_FEHLER="";
        public string TSE_TA_VORGANGSDATEN="";

        /// <summary>
        /// An exception, such as a failed cast, stops filling at that field. Fields after it keep
        /// their initial values, for example TSE_TANR "0", and TSE_TA_FEHLER names the exception type.
        /// </summary>
        public TseTransaktionenStruct(FormDataHandler fdh)
        {
            try
            {
                if (fdh.get("tseid") == null)
                    bNotUse = true;

                // These checks compare against null; a value that is neither null nor a string
                // throws, and the catch handles it.
                Z_KASSE_ID = (fdh.get("tseseriennr") != null) ? (string)fdh.get("tseseriennr") : "?";

                DateTime ad = (DateTime)fdh.get("AbschlDatum");
                // Writes the closing time as yyyy-MM-ddTHH:mm:ss with zero padding and no
                // fractional seconds.
                Z_ERSTELLUNG = string.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", ad.Year, ad.Month, ad.Day, ad.Hour, ad.Minute, ad.Second);
                Z_NR = (int)fdh.get("tagabschlid"); // des Tagesabschlusskassenbeleges

                BON_ID = string.Format("{0}", (int)fdh.get("id"));
                TSE_ID = (fdh.get("tseid")!=null)?(int)fdh.get("tseid"):0;
                TSE_TANR = (fdh.get("Transaktionsnummer") != null) ? (string)fdh.get("Transaktionsnummer") : "";
                TSE_TA_START = (fdh.get("Start") != null) ? (string)fdh.get("Start") : "";
                TSE_TA_ENDE = (fdh.get("Ende") != null) ? (string)fdh.get("Ende") : "";
                
                string pd = (fdh.get("ProcessData") != null) ? (string)fdh.get("ProcessData") : "";
                // Process data starting with "Beleg" counts as a receipt transaction. All other
                // text, including an empty string, becomes "SonstigerVorgang".
                if (pd.StartsWith("Beleg"))
                    TSE_TA_VORGANGSART = "Kassenbeleg-V1"; // Nur der reine Bezahlungsvorgang
                else
                    TSE_TA_VORGANGSART = "SonstigerVorgang";


                TSE_TA_SIGZ = (fdh.get("SignaturCounter") != null) ? (string)fdh.get("SignaturCounter") : "";
                TSE_TA_SIG = (fdh.get("Signatur") != null) ? (string)fdh.get("Signatur") : "";
                // Cleared only when every earlier step succeeded; the catch overwrites it with the
                // exception type name.
                TSE_TA_FEHLER = "";
                TSE_TA_VORGANGSDATEN = pd;


            }
            catch (Exception ex)
            {
                TSE_TA_FEHLER = ex.GetType().Name;
            }
        }

        /// <summary>
        /// Field order: cash register id, creation time, closing number, receipt id, TSE id,
        /// transaction number, start, end, transaction type, signature counter, signature, error,
        /// process data.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb= new System.Text.StringBuilder();

            sb.AppendFormat("{0}", Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", Z_NR).Append(";");
            sb.AppendFormat("{0}", BON_ID).Append(";");
            sb.AppendFormat("{0}", TSE_ID).Append(";");
            sb.AppendFormat("{0}", TSE_TANR).Append(";");
            sb.AppendFormat("{0}", TSE_TA_START).Append(";");
            sb.AppendFormat("{0}", TSE_TA_ENDE).Append(";");
            sb.AppendFormat("{0}", TSE_TA_VORGANGSART).Append(";");
            sb.AppendFormat("{0}", TSE_TA_SIGZ).Append(";");
            sb.AppendFormat("{0}", TSE_TA_SIG).Append(";");
            sb.AppendFormat("{0}", TSE_TA_FEHLER).Append(";");
            sb.AppendFormat("{0}", TSE_TA_VORGANGSDATEN);
            
            
            return sb.ToString();
        }





    }
}
