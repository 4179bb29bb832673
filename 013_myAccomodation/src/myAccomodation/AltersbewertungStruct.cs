/*
 * Holds one age rating's short code and label; both start as empty strings, so neither returns
 * null unless null is assigned.
 */
namespace myAccomodation
{
    public class AltersbewertungStruct
    {
        private string kuerzel = "";
        private string bezeichnung = "";

        public AltersbewertungStruct()
        {
        }

        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }
        public string Kuerzel
        {
            get { return kuerzel; }
            set { kuerzel = value; }
        }
    }
}
