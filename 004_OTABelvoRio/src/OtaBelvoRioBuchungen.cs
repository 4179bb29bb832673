/*
 * Public-field data holders with no behaviour: one container pairs a list of booking records with
 * a list of error strings, and each record holds strings, dates, counts, an amount and two nested
 * lists of person and line-item entries.
 */
using System;
using System.Collections.Generic;

namespace OTABelvoRio
{
    public class OtaBelvoRioBuchungenStruct
    {
        /// <summary>
        /// Starts as an empty list and is never null.
        /// </summary>
        public List<OtaBelvoRioBuchungStruct> listBuchungen = new List<OtaBelvoRioBuchungStruct>();

        public List<string> errors = new List<string>();
    }

    public class OtaBelvoRioBuchungStruct
    {
        /// <summary>
        /// Most string fields start as "" and cannot read as null before assignment.
        /// </summary>
        public string hotelcode = "";

        public string brandcode = "";

        public string brandname = "";

        public string description = "";

        /// <summary>
        /// DateTime fields without an initializer start at DateTime.MinValue.
        /// </summary>
        public DateTime lastmodeTime;

        public string start = "";

        public string ende = "";

        /// <summary>
        /// Unlike its neighbours, this field has no initializer and starts null.
        /// </summary>
        public string resStatus;

        public string invcode = "";

        public string waehrung = "";

        public int anzahl;

        public decimal betrag;

        public string rate = "";

        public string rateCat = "";

        public string firma = "";

        public string anrede = "";

        public string vorname = "";

        public string nachname = "";

        public string email = "";

        public string strasse = "";

        public string ort = "";

        public string plz = "";

        public string land = "";

        public string resID_value = "";

        public string resID_Source = "";

        public string resID_SourceContext = "";

        public DateTime resID_Date;

        public string kommentar = "";

        public List<OtaBelvoRioBuchungenPersonStruct> listPersonenInBuchung = new List<OtaBelvoRioBuchungenPersonStruct>();

        public List<OtaBelvoRioBuchungenLeistungStruct> listLeistungen = new List<OtaBelvoRioBuchungenLeistungStruct>();
    }

    public class OtaBelvoRioBuchungenPersonStruct
    {
        public int anzahl;

        /// <summary>
        /// Starts at -1 rather than 0, so an unset entry differs from a zero value.
        /// </summary>
        public int alter = -1;
    }

    public class OtaBelvoRioBuchungenLeistungStruct
    {
        /// <summary>
        /// No initializers here: the strings start null, and betrag starts at 0.
        /// </summary>
        public string rph_id;

        public string leistung;

        public string berechnung;

        public decimal betrag;
    }
}
