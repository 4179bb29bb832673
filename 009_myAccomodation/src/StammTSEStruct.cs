/*
 * Builds a semicolon-separated master record for one daily closing and its TSE, reading named
 * values from a FormDataHandler. The constructor copies the register id, the closing timestamp and
 * number, and the TSE attributes. Optional values fall back to "?", 0 or an empty string. ToString
 * writes the fields in a fixed order.
 */
using System;
using System.Linq;
using System.Text;

namespace myAccomodation
{
    public class StammTSEStruct
    {
        public int Z_NR = 0;
        public string Z_KASSE_ID = "";
        public string Z_ERSTELLUNG = "";
        public int TSE_ID = 0;
        /// <summary>
        /// Set only when "tseid" is null; the constructor still fills every other field, so callers
        /// must check this flag themselves.
        /// </summary>
        public bool bNotUse = false;
        public string TSE_SERIAL = "";
        public string TSE_SIG_ALGO = "";
        public string TSE_ZEITFORMAT = "";
        public string TSE_PD_ENCODING = "ASCII";
        public string TSE_PUBLIC_KEY = "";
        public string TSE_ZERTIFIKAT_I = "";
        public string TSE_ZERTIFIKAT_II = "";
        
        public StammTSEStruct(FormDataHandler fdh)
        {
            if (fdh.get("tseid")==null)
            {
                bNotUse = true;
            }
            // Falls back to "?" only when get returns null.
            Z_KASSE_ID = fdh.get("tseseriennr") != null ? (string)fdh.get("tseseriennr") : "?";
            // "AbschlDatum" and "tagabschlid" have no fallback: a null value or a value of another
            // boxed type makes the unboxing cast throw.
            DateTime d = (DateTime)fdh.get("AbschlDatum");
            // Gives a four-digit year and two-digit parts joined by "T", with no fractions or
            // zone; a time of 9:05:07 becomes "09:05:07".
            Z_ERSTELLUNG = string.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", 
                d.Year, 
                d.Month, 
                d.Day,
                d.Hour,
                d.Minute,
                d.Second);
            Z_NR = (int)fdh.get("tagabschlid");

            TSE_ID =  (fdh.get("tseid")!=null) ? (int)fdh.get("tseid") : 0;
            TSE_SERIAL = (fdh.get("SerialNumber") != null) ? (string)fdh.get("SerialNumber") : "";
            TSE_SIG_ALGO = (fdh.get("SignatureAlg") != null) ? (string)fdh.get("SignatureAlg") : "";
            TSE_ZEITFORMAT = (fdh.get("TimeFormat") != null) ? (string)fdh.get("TimeFormat") : "";
            TSE_PUBLIC_KEY = (fdh.get("PublicKey") != null) ? (string)fdh.get("PublicKey") : "";
        }

        /// <summary>
        /// Joins eleven fields with ten semicolons and no trailing one. The constructor never sets
        /// the two certificate fields, so they stay empty unless assigned from outside.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}", Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", Z_NR).Append(";");
            sb.AppendFormat("{0}", TSE_ID).Append(";");
            sb.AppendFormat("{0}", TSE_SERIAL).Append(";");
            sb.AppendFormat("{0}", TSE_SIG_ALGO).Append(";");
            sb.AppendFormat("{0}", TSE_ZEITFORMAT).Append(";");
            sb.AppendFormat("{0}", TSE_PD_ENCODING).Append(";");
            sb.AppendFormat("{0}", TSE_PUBLIC_KEY).Append(";");
            sb.AppendFormat("{0}", TSE_ZERTIFIKAT_I).Append(";");
            sb.AppendFormat("{0}", TSE_ZERTIFIKAT_II);
            return sb.ToString();
        }
    }
}
