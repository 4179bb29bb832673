/*
 * Holds one tagesabschlussStatistik row. generateHash joins all fields other than Hash with
 * semicolons and stores Util.getHash of the result in Hash.
 */
using System;
using System.Windows.Forms;

namespace myAccomodation
{
    public class TagesabschlussStatistikStruct
    {
        private int id;
        private int tasabid;
        private int mandantid;
        private string parameter = "";
        private int anzahl;
        private double wert;
        private DateTime lastchange = Util.getMinDate();
        private int lastchangeuser;
        private int status;
        /// <summary>
        /// save calls generateHash, so a value set here by hand is replaced when the row is saved.
        /// </summary>
        private string hash = "";

        public TagesabschlussStatistikStruct()
        {
        } //Constructor

        public int Id { get => id; set => id = value; }
        public int TagesabschlussId { get => tasabid; set => tasabid = value; }
        public int MandantId { get => mandantid; set => mandantid = value; }
        public string Parameter { get => parameter; set => parameter = value; }
        public int Anzahl { get => anzahl; set => anzahl = value; }
        public double Wert { get => wert; set => wert = value; }
        public DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public int Lastchangeuser { get => lastchangeuser; set => lastchangeuser = value; }
        public int Status { get => status; set => status = value; }
        public string Hash { get => hash; set => hash = value; }

        public void generateHash()
        {
            // Parameter goes in unformatted and Wert with two decimals, so a wert of 7.456
            // contributes 7.46. Lastchange uses the current culture's short date and long time
            // forms, so the hash depends on the machine's culture settings.
            string s = this.Id + ";" +
                this.TagesabschlussId + ";" +
                this.MandantId + ";" +
                this.Parameter + ";" +
                this.Anzahl + ";" +
                String.Format("{0:0.00}", this.Wert) + ";" +
                this.Lastchange.ToShortDateString() + " " + this.Lastchange.ToLongTimeString() + ";" +
                this.lastchangeuser + ";" +
                this.status;
            Hash = Util.getHash(s);
        }

    } //TagesabschlussStatistikStruct

} //Namespace
