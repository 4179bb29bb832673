/*
 * Holds one Schluessel/Wert string pair. Both start empty, and the two-argument constructor
 * assigns them through the properties, which store whatever value they are given, null included.
 */
namespace myAccomodation
{
    public class ParameterStruct
    {
        private string schluessel = "";
        private string wert = "";

        public ParameterStruct()
        {
        }

        public ParameterStruct(string s, string w)
        {
            this.Schluessel = s;
            this.Wert = w;
        }

        public string Schluessel
        {
            get { return schluessel; }
            set { schluessel = value; }
        }

        public string Wert
        {
            get { return wert; }
            set { wert = value; }
        }
    }
}
