using System;

namespace myAccomodation
{
    /// <summary>
    /// Vorgemerkte Buchungsdaten einer Leistungseinheit im Buchungsassistenten; erst beim
    /// Speichern des Assistenten werden sie gebucht, geändert oder storniert.
    /// </summary>
    public class LBWBuchungDatenStruct
    {
        public LBWZimmerNodeStruct zns;
        public int belegungid;
        public int buchungid;
        /// <summary>
        /// false: die Einheit ist nicht (mehr) angehakt, eine bestehende Buchung wird storniert.
        /// </summary>
        public bool gueltig;
        public bool bPreisAutomatisch;
        public bool bNichtUmbuchen;
        public DateTime von;
        public DateTime bis;
        public int serviceanteilid;
        public int logieid;
        public int personen;
        public double preis;
        public int preisgruppeid;
        public int arrangementid;
        public int marker;
        /// <summary>
        /// 0 Gesamtpreis, 1 pro Person, 2 pro Person und Tag
        /// </summary>
        public int preiserfbasis;
    }
}
