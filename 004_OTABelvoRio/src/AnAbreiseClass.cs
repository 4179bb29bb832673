/*
 * Holds one dated record keyed by hotel id, inventory code and rate, with two boolean flags. Each
 * flag's setter also raises a matching "Set" marker, so an explicit false can be told apart from
 * one never assigned. AnAbreiseStruct carries the same two flags plus an int dMinLOS, without
 * markers.
 */
using System;
using System.Xml.Serialization;

namespace OTABelvoRio
{
    public class AnAbreiseClass
    {

        public int id;
        public int leistungid;
        private bool anreise;
        private bool abreise;
        /// <summary>
        /// Each marker turns true on any assignment through its property, including assigning
        /// false, and nothing here resets it to false.
        /// </summary>
        public bool anreiseSet = false;
        public bool abreiseSet = false;

        public string hotelid = "";
        public string invcode = "";
        public string rate = "";

        public DateTime datum = DateTime.MinValue;

        public DateTime lastchange = DateTime.MinValue;

        public bool Anreise
        {
            get
            {
                return anreise;
            }
            set
            {
                anreise=value;
                anreiseSet = true;
            }
        }


        public bool Abreise
        {
            get
            {
                return abreise;
            }
            set
            {
                abreise = value;
                abreiseSet = true;
            }
        }
    }

    public class AnAbreiseStruct
    {

        public bool bAnreise;

        public bool bAbreise;

        public int dMinLOS;

    }
}
