/*
 * Plain data holder with a backing field and a get/set property for each value: guest id, a
 * counter, an amount, status, change stamp and an optional GastdatenStruct. It contains no logic.
 */
namespace myAccomodation
{
    /////////////////////////////////////////////////////////////////////////////////////////
    /// struct
    public class SelektionStruct
    {
        private string selkennung = "";
        private int gastid = 0;
        private int anzaufenthalte = 0;
        private double istumsatz = 0.0;
        private int status = 0;
        /// <summary>
        /// Defaults to DateTime.MinValue, the same default SchriftverkehrStruct uses for its
        /// lastchange.
        /// </summary>
        private System.DateTime lastchange = System.DateTime.MinValue;
        private int lastchangeuserid = 0;
        /// <summary>
        /// Null until a caller assigns it through the lowercase gastdaten property; nothing in this
        /// class loads it.
        /// </summary>
        private GastdatenStruct gdaten = null;

        public SelektionStruct()
        {
        }

        public string SelKennung { get => selkennung; set => selkennung = value; }
        public int GastId { get => gastid; set => gastid = value; }
        public int AnzAufenthalte { get => anzaufenthalte; set => anzaufenthalte = value; }
        public double IstUmsatz { get => istumsatz; set => istumsatz = value; }
        public int Status { get => status; set => status = value; }
        public System.DateTime Lastchange { get => lastchange; set => lastchange = value; }
        public int LastchangeUserId { get => lastchangeuserid; set => lastchangeuserid = value; }
        public myAccomodation.GastdatenStruct gastdaten { get => gdaten; set => gdaten = value; }
    }
}
