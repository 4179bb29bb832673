using System;
using System.Collections.Generic;

namespace OTADorderel
{
    /// <summary>
    /// The reservations of one read, flattened one per room stay, and the error texts of the
    /// answer or of parsing it. Both lists start empty rather than null.
    /// </summary>
    public class OtaDorderelBuchungenStruct
    {
        public List<OtaDorderelBuchungStruct> listBuchungen = new List<OtaDorderelBuchungStruct>();
        public List<string> errors = new List<string>();
    }

    public class OtaDorderelBuchungStruct
    {
        /// <summary>
        /// IndexNumber of the room stay; kept as text and parsed by the caller.
        /// </summary>
        public string idxnumber = "";
        public string hotelcode = "";
        public string start = "";
        public string ende = "";
        public string invcode = "";
        public string waehrung = "";
        public string rate = "";
        public string rateCat = "";
        public DateTime lastmodeTime;
        /// <summary>
        /// Unlike the string fields above, resStatus starts as null, not empty.
        /// </summary>
        public string resStatus;
        public int anzahl;
        public decimal betrag;
        //Kundendaten
        public string firma = "";
        public string anrede = "";
        public string vorname = "";
        public string nachname = "";
        public string email = "";
        public string strasse = "";
        public string ort = "";
        public string plz = "";
        public string land = "";
        public string telefon = "";
        //ID
        public string resID_value = "";
        public string resID_Source = "";
        public string resID_Type = "";
        public DateTime resID_Date;
        //Bemerkungen
        public string kommentar = "";
        public List<OtaDorderelBuchungenPersonStruct> listPersonenInBuchung = new List<OtaDorderelBuchungenPersonStruct>();
    }

    public class OtaDorderelBuchungenPersonStruct
    {
        public int anzahl;
        /// <summary>
        /// -1 marks an adult (no age supplied), so a child aged 0 stays distinguishable.
        /// </summary>
        public int alter = -1;
    }
}
