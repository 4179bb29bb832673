/*
 * Builds one semicolon-separated line for a single receipt position from the current
 * FormDataHandler row. The position type from posart drives three things: it starts the article
 * text, serves as both WARENGR_ID and WARENGR, and chooses the unit. The cancel flag, quantity and
 * unit price come straight from the row. GUTSCHEIN_NR, POS_TERMINAL_ID, GV_NAME, INHAUS and GTIN
 * are never set and are written empty, and AGENTUR_ID is written as 0.
 */
namespace myAccomodation
{
    using System;

    public class BonposStruct
    {
        public string Z_KASSE_ID = "";
        public string Z_ERSTELLUNG = "";
        public int Z_NR;
        public string BON_ID = "";
        public string POS_ZEILE = "";
        public string GUTSCHEIN_NR = "";
        public string ARTIKELTEXT = "";
        public string POS_TERMINAL_ID = "";
        public string GV_TYP = "";
        public string GV_NAME = "";
        public string INHAUS = "";
        public string P_STORNO = "";
        public int AGENTUR_ID;
        public string ART_NR = "";
        public string GTIN = "";
        public string WARENGR_ID = "";
        public string WARENGR = "";
        public double MENGE;
        public double FAKTOR;
        public string EINHEIT = "";
        public double STK_BR;

        public BonposStruct(FormDataHandler fdh)
        {
            // posart is read once up front because the article text, the goods group and the unit
            // all depend on it. A database null here fails the string cast.
            string art = (string)fdh.get("posart");
            Z_KASSE_ID = fdh.get("tseseriennr") != DBNull.Value ? (string)fdh.get("tseseriennr") : "?";
            DateTime dt = (DateTime)fdh.get("AbschlDatum");
            Z_ERSTELLUNG = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            Z_NR = (int)fdh.get("tagabschlid");
            BON_ID = String.Format("{0}", ((int)fdh.get("id")));
            POS_ZEILE = String.Format("{0}", ((int)fdh.get("posnr")));
            // posart and the three text lines are joined with ", " even when a line is empty, so
            // an empty postext3 leaves the text ending in ", ".
            ARTIKELTEXT = art + ", " + (string)fdh.get("postext1") + ", " + (string)fdh.get("postext2") + ", " + (string)fdh.get("postext3");
            GV_TYP = "Umsatz";
            // Only STATUS_STORNIERT gives J. STATUS_GELOESCHT, which BonkopfStruct treats as a
            // cancellation, gives N here.
            P_STORNO = ((int)fdh.get("status") == Constants.STATUS_STORNIERT) ? "J" : "N";
            // kontoid is formatted from the raw object without a cast, so any numeric type works.
            // A database null formats as an empty string.
            ART_NR = String.Format("{0}", (fdh.get("kontoid")));
            WARENGR_ID = art;
            WARENGR = (string)fdh.get("posart");
            MENGE = (double)fdh.get("menge");
            // Quantity and factor are both written with three decimals, and the factor is always
            // 1.
            FAKTOR = 1;
            // string.Equals is an ordinal comparison, so only the exact text Übernachtung gives
            // Nächte. Every other position, including a differently cased spelling, gives Stück.
            if (art.Equals("Übernachtung"))
            {
                EINHEIT = "Nächte";
            }
            else
            {
                EINHEIT = "Stück";
            }

            // Unit gross price, written with two decimals.
            STK_BR = (double)fdh.get("ebrutto");
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("{0}", this.Z_KASSE_ID).Append(";");
            sb.AppendFormat("{0}", this.Z_ERSTELLUNG).Append(";");
            sb.AppendFormat("{0}", this.Z_NR).Append(";");
            sb.AppendFormat("{0}", this.BON_ID).Append(";");
            sb.AppendFormat("{0}", this.POS_ZEILE).Append(";");
            sb.AppendFormat("{0}", this.GUTSCHEIN_NR).Append(";");
            sb.AppendFormat("{0}", this.ARTIKELTEXT).Append(";");
            sb.AppendFormat("{0}", this.POS_TERMINAL_ID).Append(";");
            sb.AppendFormat("{0}", this.GV_TYP).Append(";");
            sb.AppendFormat("{0}", this.GV_NAME).Append(";");
            sb.AppendFormat("{0}", this.INHAUS).Append(";");
            sb.AppendFormat("{0}", this.P_STORNO).Append(";");
            sb.AppendFormat("{0}", this.AGENTUR_ID).Append(";");
            sb.AppendFormat("{0}", this.ART_NR).Append(";");
            sb.AppendFormat("{0}", this.GTIN).Append(";");
            sb.AppendFormat("{0}", this.WARENGR_ID).Append(";");
            sb.AppendFormat("{0}", this.WARENGR).Append(";");
            sb.AppendFormat("{0:0.000}", this.MENGE).Append(";");
            sb.AppendFormat("{0:0.000}", this.FAKTOR).Append(";");
            sb.AppendFormat("{0}", this.EINHEIT).Append(";");
            sb.AppendFormat("{0:0.00}", this.STK_BR);

            return sb.ToString();
        }
    }
}
