using System;

namespace myAccomodation
{
    /// <summary>
    /// Strucktur für die benötigten Informationen über einen Feiertag zur Anzeige im Monatskalender
    /// </summary>
    public class FeiertageShowStruct
    {

        /// <summary>
        /// jahr is 0 for a holiday stored only as day and month, which then applies in every year.
        /// </summary>
        public int tag { get; set; }
        public int monat { get; set; }
        public int jahr { get; set; }
        public int textfarbe { get; set; }
        public int hintergrundfarbe { get; set; }
        public string bezeichnung { get; set; }

        public FeiertageShowStruct() { }
    }

    /// <summary>
    /// Struktur für die in der Datenbank abgelegten Informationen über einen Feiertag
    /// </summary>
    public class FeiertageStruct
    {

        public int Id { get; set; }
        /// <summary>
        /// Tag and TagBis are text: either a full date, or day.month with no year when up to six
        /// characters long.
        /// </summary>
        public string Tag { get; set; }
        public string TagBis { get; set; }
        public int TextFarbe { get; set; }
        public int HintergrundFarbe { get; set; }
        public string Bezeichnung { get; set; }
        public int Status { get; set; }
        public DateTime Lastchange { get; set; }
        public int LastchangeUser { get; set; }

        public FeiertageStruct() { }
    }
}
