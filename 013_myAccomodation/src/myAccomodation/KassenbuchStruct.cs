/*
 * Holds one cash book entry: up to three payment account and amount pairs, invoice amount,
 * discount, TSE and DATEV markers, and a hash. generateHash fingerprints a fixed subset of the
 * fields, so a stored Hash matches the data only if it was computed after the last change to those
 * fields.
 */
using System;


namespace myAccomodation
{
    public class KassenbuchStruct
    {
        #region Properties

        private int id;
        private int mandantid;
        private int rechkopfid;
        private int zahlkonto;
        private double zahlbetrag;
        private int zahlkonto2;
        private double zahlbetrag2;
        private int zahlkonto3;
        private double zahlbetrag3;

        private double rechnungsbetrag;
        private double rabatt;
        private int status;

        private DateTime lastchange;
        private int lastchangeuserid;
        private string hash = "";

        private int tsetransid;
        private int tsetransidStorno;

        private string verwendung = "";

        private int tagabschlid;
        /// <summary>
        /// Zahldatum starts at Util.getMinDate(), while Lastchange keeps DateTime's default until
        /// it is assigned.
        /// </summary>
        private DateTime zahldatum = Util.getMinDate();

        private int datevUebergabe;
        private int datevStornoUebergabe;

        public KassenbuchStruct()
        {
        }

        public int Id { get { return id; } set { id = value; } }
        public int MandantId { get { return mandantid; } set { mandantid = value; } }
        public int RechkopfId { get { return rechkopfid; } set { rechkopfid = value; } }
        public int Zahlkonto { get { return zahlkonto; } set { zahlkonto = value; } }
        public double Zahlbetrag { get { return zahlbetrag; } set { zahlbetrag = value; } }
        public int Zahlkonto2 { get { return zahlkonto2; } set { zahlkonto2 = value; } }
        public double Zahlbetrag2 { get { return zahlbetrag2; } set { zahlbetrag2 = value; } }
        public int Zahlkonto3 { get { return zahlkonto3; } set { zahlkonto3 = value; } }
        public double Zahlbetrag3 { get { return zahlbetrag3; } set { zahlbetrag3 = value; } }
        public double Rechnungsbetrag { get { return rechnungsbetrag; } set { rechnungsbetrag = value; } }
        public double Rabatt { get { return rabatt; } set { rabatt = value; } }
        public int Status { get { return status; } set { status = value; } }
        public DateTime Lastchange { get { return lastchange; } set { lastchange = value; } }
        public int LastchangeUserId { get { return lastchangeuserid; } set { lastchangeuserid = value; } }
        public string Hash { get { return hash; } set { hash = value; } }
        public int TSETransId { get { return tsetransid; } set { tsetransid = value; } }
        public int TSETransIdStorno { get { return tsetransidStorno; } set { tsetransidStorno = value; } }
        public string Verwendung { get { return verwendung; } set { verwendung = value; } }
        public int TagAbschlId { get { return tagabschlid; } set { tagabschlid = value; } }
        public int DatevUebergabe {  get { return datevUebergabe; } set { datevUebergabe = value; } }
        public int DatevStornoUebergabe { get { return datevStornoUebergabe; } set { datevStornoUebergabe = value; } }

        public DateTime Zahldatum { get { return zahldatum; } set { zahldatum = value; } }
        #endregion

        #region Methoden

        /// <summary>
        /// Joins Id, MandantId, RechkopfId, the three payment pairs, Status, Lastchange,
        /// LastchangeUserId, Rechnungsbetrag and Rabatt with semicolons and hashes the text through
        /// Util.getHash. Hash, the TSE ids, Verwendung, TagAbschlId, Zahldatum and the DATEV fields
        /// are left out, so changing them does not change the hash.
        /// </summary>
        public void generateHash()
        {
            // Amounts are fixed to two decimals, e.g. 12.5 gives 12.50 with the current culture's
            // separator, and Lastchange is the short date and the long time joined by a space.
            // Changing the order, the format or the culture changes the hash of unchanged data.
            string hashstring = String.Format("{0};{1};{2};{3};{4:0.00};{5};{6} {7};{8};{9};{10:0.00};{11};{12:0.00};{13:0.00};{14}",
                Id, MandantId, RechkopfId, Zahlkonto, Zahlbetrag, Status, Lastchange.ToShortDateString(), Lastchange.ToLongTimeString(), LastchangeUserId, zahlkonto2, Zahlbetrag2, Zahlkonto3, Zahlbetrag3, Rechnungsbetrag, Rabatt );
            Hash = Util.getHash(hashstring);
        }

        #endregion
    }
}
