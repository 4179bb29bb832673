/*
 * Holds one tagesabschlussKonten row and computes the hash stored with it. generateHash joins
 * every field except Hash into one semicolon-separated string, and Hash receives Util.getHash of
 * that string.
 */
using System;
using System.Windows.Forms;

namespace myAccomodation
{
    public class TagesabschlussKontenStruct
    {
        private int id;
        private int tasabid;
        private int mandantid;
        private int kontoid;
        private double anfangBestand;
        private DateTime anfangbestandDatum = Util.getMinDate();
        private double neuBestand;
        private double umsatz;
        private DateTime lastchange = Util.getMinDate();
        private int lastchangeuser;
        private int status;
        /// <summary>
        /// Empty until generateHash runs or a value is loaded from the database.
        /// </summary>
        private string hash = "";

        public TagesabschlussKontenStruct()
        {
        } //Constructor

        public int Id { get => id; set => id = value; }
        public int TagesabschlussId { get => tasabid; set => tasabid = value; }
        public int MandantId { get => mandantid; set => mandantid = value; }
        public int KontoId { get => kontoid; set => kontoid = value; }
        public double AnfangBestand { get => anfangBestand; set => anfangBestand = value; }
        public DateTime AnfangBestandDatum { get => anfangbestandDatum; set => anfangbestandDatum = value; }
        public double NeuBestand { get => neuBestand; set => neuBestand = value; }
        public double Umsatz { get => umsatz; set => umsatz = value; }
        public DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public int Lastchangeuser { get => lastchangeuser; set => lastchangeuser = value; }
        public int Status { get => status; set => status = value; }
        public string Hash { get => hash; set => hash = value; }

        public void generateHash()
        {
            // Amounts are formatted to two decimals, so 3.456 becomes 3.46 and 12.5 becomes 12.50,
            // and amounts that differ only beyond the second decimal give the same string. The
            // number and date formats follow the current culture. The same values can therefore
            // yield different strings, and so different hashes, on machines with different culture
            // settings.
            string s = this.Id + ";" +
                this.TagesabschlussId + ";" +
                this.MandantId + ";" +
                this.KontoId + ";" +
                String.Format("{0:0.00}", this.AnfangBestand) + ";" +
                this.AnfangBestandDatum.ToShortDateString() + " " + this.AnfangBestandDatum.ToLongTimeString() + ";" +
                String.Format("{0:0.00}", this.NeuBestand) + ";" +
                String.Format("{0:0.00}", this.Umsatz) + ";" +
                this.Lastchange.ToShortDateString() + " " + this.Lastchange.ToLongTimeString() + ";" +
                this.lastchangeuser + ";" +
                this.status;
            Hash = Util.getHash(s);
        }

    } //TagesabschlussKontenStruct

} //Namespace
