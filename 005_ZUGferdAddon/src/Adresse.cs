/*
 * Plain data holder for a party's address and contact details, with settable properties and no
 * behaviour.
 */
using s2industries.ZUGFeRD;

namespace ZUGferdAddon
{
    public class Adresse
    {
        public string id { get; set; }
        public string kundenname { get; set; }
        public string plz { get; set; }
        public string ort { get; set; }
        public string strasse { get; set; }
        /// <summary>
        /// Email and telephone start as empty strings, so they are never null unless set so; the
        /// other properties start null.
        /// </summary>
        public string email { get; set; } = "";
        public string telefon { get; set; } = "";
        public string laendercode { get; set; }
    }
}
