/*
 * Holds one country record: a land id, a StatLandNr, a German and an English name, and two codes,
 * Code2 and Code3, all starting at zero or empty.
 */
using myAccomodation;

namespace myAccomodation
{
    public class LaenderStruct
    {
        private int landid = 0;
        private int statlandnr = 0;
        private string deutsch = "";
        private string english = "";
        private string code2 = "";
        private string code3 = "";

        public LaenderStruct()
        {
        }

        public int LandId { get => landid; set => landid = value; }
        public string Deutsch { get => deutsch; set => deutsch = value; }
        /// <summary>
        /// The Englisch property reads and writes the field named english.
        /// </summary>
        public string Englisch { get => english; set => english = value; }
        public string Code2 { get => code2; set => code2 = value; }
        public string Code3 { get => code3; set => code3 = value; }
        public int StatLandNr { get => statlandnr; set => statlandnr = value; }
    }
}
