/*
 * Holds one leistungsarten row, an id and a bezeichnung that defaults to an empty string, as
 * filled by LeistungsartBean.
 */
using System;

namespace myAccomodation
{
    public class LeistungsartStruct
    {
        int id;
        string bezeichnung = "";

        public LeistungsartStruct()
        {}

        public Int32 Id
        {
            get { return id; }
            set { id = value; }
        }

        public String Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }
    }

}
