/*
 * Data holders for TSE process data, each serialised with "$" separators. TSEDataSonstStruct
 * describes one money movement. TSEDataStruct holds four totals and a sorted set of payments that
 * merges equal currency/type pairs. TSEDataZahlungStruct is one payment line, and its getString is
 * appended by TSEDataStruct.getString.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class TSEDataSonstStruct
    {
        private double betrag=0;
        private string bewegungsart="";
        private string begruendung="";
        private string waehrung="";

        public TSEDataSonstStruct()
        {}
        public double Betrag
        {
            get { return betrag; }
            set { betrag = value; }
        }
        public string Bewegungsart
        {
            get { return bewegungsart; }
            set { bewegungsart = value; }
        }
        public string Begruendung
        {
            get { return begruendung; }
            set { begruendung = value; }
        }
        public string Waehrung
        {
            get { return waehrung; }
            set { waehrung = value; }
        }

        /// <summary>
        /// Every field ends with "$", including the last one. The amount uses two decimals in the
        /// current culture, so "X$5.00$EUR$reason$" could come out with "5,00".
        /// </summary>
        public string getString()
        {
            return string.Format("{0}${1:0.00}${2}${3}$",
                Bewegungsart,
                Betrag, 
                Waehrung,
                Begruendung);
        }
    }

    public class TSEDataStruct
    {
        private double gbetrag = 0;
        private double vbetrag = 0;
        private double rbetrag = 0;
        private double nbetrag = 0;

        /// <summary>
        /// Keys are "currency:type" built by addZahlung. SortedDictionary uses the default string
        /// comparer, which is culture-sensitive, and getString emits the payments in that order.
        /// </summary>
        private SortedDictionary<string, TSEDataZahlungStruct> zahlungen = new SortedDictionary<string, TSEDataZahlungStruct>();
        
        public TSEDataStruct()
        {

        }

        public TSEDataStruct(double g, double v, double r, double n)
        {
            gbetrag = g;
            vbetrag = v;
            rbetrag = r;
            nbetrag = n;
        }
        public double GBetrag 
        {
            get { return gbetrag; }
            set { gbetrag = value; }
        }
        public double VBetrag
        {
            get { return vbetrag; }
            set { vbetrag = value; }
        }
        public double RBetrag
        {
            get { return rbetrag; }
            set { rbetrag = value; }
        }
        public double NBetrag
        {
            get { return nbetrag; }
            set { nbetrag = value; }
        }

        public SortedDictionary<string, TSEDataZahlungStruct> Zahlungen
        {
            get { return zahlungen; }
            set { zahlungen = value; }
        }

        /// <summary>
        /// Rewrites "€" to "EUR" on the caller's own object. Euro keys drop the currency, so "EUR"
        /// and "eur" with type "Bar" both map to ":Bar", while "USD" gives "USD:Bar". On a
        /// duplicate key, the amount is added to the first stored instance. Example: (10,"Bar","€")
        /// then (5,"Bar","EUR") leaves a single entry of 15. A null Waehrung throws.
        /// </summary>
        public void addZahlung(TSEDataZahlungStruct z)
        {
            if (z.Waehrung.Equals("€"))
            {
                z.Waehrung = "EUR";
            }
            string k = string.Format("{0}:{1}", z.Waehrung.ToLower().Equals("eur")?"":z.Waehrung, z.Zahlart);
            if (zahlungen.ContainsKey(k))
            {
                zahlungen[k].ZBetrag += z.ZBetrag;
            }
            else
            {
                zahlungen.Add(k, z);
            }
        }

        /// <summary>
        /// Each of the four totals is wrapped in "$". The payments follow, separated by "$" with
        /// none trailing. Example: totals 10,0,0,10 and one cash payment give
        /// "$10.00$0.00$0.00$10.00$Bar$10.00$EUR".
        /// </summary>
        public string getString()
        {
            string sResult = string.Format("${0:0.00}${1:0.00}${2:0.00}${3:0.00}$", GBetrag, VBetrag, RBetrag, NBetrag);
            bool bFirst = true;
            foreach (KeyValuePair<string, TSEDataZahlungStruct> kvp in this.zahlungen)
            {
                if (!bFirst)
                {
                    sResult += "$";
                }
                sResult += kvp.Value.getString();
                
                bFirst = false;
            }
            return sResult;
        }


    }
    public class TSEDataZahlungStruct
    {
        private double zbetrag = 0;
        private string zahlart = "";
        private string waehrung = "";

        public TSEDataZahlungStruct() 
        { }
        public TSEDataZahlungStruct(double zbr, string zart, string w)
        {
            this.zbetrag = zbr;
            this.zahlart = zart;
            this.waehrung = w;
        }
        public double ZBetrag
        {
            get { return zbetrag; }
            set { zbetrag = value; }
        }
        public string Zahlart
        {
            get { return zahlart; }
            set { zahlart = value; }
        }
        public string Waehrung
        {
            get { return waehrung; }
            set { waehrung = value; }
        }
        /// <summary>
        /// Three fields joined by "$", the amount with two decimals in the current culture.
        /// </summary>
        public string getString()
        {
            return string.Format("{0}${1:0.00}${2}",
                                     this.Zahlart,
                                     this.ZBetrag,
                                     this.Waehrung);
        }

    }
}
