/*
 * Holds one price record: ids for mandant, leistung, preisgruppe and arrangement, person and night
 * counts, a von–bis date range, an amount and a list of PreisdetailStruct entries. Several public
 * fields sit beside the property-backed ones. The copy constructor and setDetails give a copy its
 * own details list, so list changes on one object do not reach the other.
 */
using System;
using Diagnostics = System.Diagnostics;
using System.Collections.Generic;

namespace myAccomodation
{
    /**
     * struct Preis
     */
    public class PreisStruct
    {
        private int id = 0;
        private int mandantid = 0;
        private int leistungid = 0;
        private int preisgruppeid = 0;
        private int arrangementid = 0;
        private int anzpers = 0;
        private int anznaechte = 0;
        /// <summary>
        /// DateTime.MinValue is the value both dates keep until they are set.
        /// </summary>
        private DateTime von = DateTime.MinValue;
        private DateTime bis = DateTime.MinValue;
        private double betrag = 0.0;
        public int aliasArrId = 0;          // für Intervall loeschen Kategorie
        public bool bDelete = false;
        private List<PreisdetailStruct> listDetails = new List<PreisdetailStruct>();
        private string arrangementKurzform = "";
        public string aliasArrKurzform = "";
        /**
         * Konstruktoren
         */
        public PreisStruct() { }
        /// <summary>
        /// Copies every private field. The public aliasArrId, bDelete and aliasArrKurzform are not
        /// copied and keep their defaults in the copy. Dates go through Util.cloneDateTime, and the
        /// details go through setDetails into this object's own list, so adding or removing entries
        /// on the copy leaves s's list unchanged; the entries themselves are added as they stand.
        /// </summary>
        public PreisStruct(PreisStruct s)
        {
            id = s.id;
            mandantid = s.mandantid;
            leistungid = s.leistungid;
            preisgruppeid = s.preisgruppeid;
            arrangementid = s.arrangementid;
            anzpers = s.anzpers;
            anznaechte = s.anznaechte;
            von = Util.cloneDateTime(s.Von);
            bis = Util.cloneDateTime(s.Bis);
            betrag = s.betrag;
            setDetails(s.Details);
            arrangementKurzform = s.arrangementKurzform;
        }

        public int Id { get { return id; } set { id = value; } }
        public int Mandantid { get { return mandantid; } set { mandantid = value; } }
        public int Leistungid { get { return leistungid; } set { leistungid = value; } }
        public int Arrangementid { get { return arrangementid; } set { arrangementid = value; } }
        public int Preisgruppeid { get { return preisgruppeid; } set { preisgruppeid = value; } }
        public int Anzpers { get { return anzpers; } set { anzpers = value; } }
        public int Anznaechte { get { return anznaechte; } set { anznaechte = value; } }
        public DateTime Von { get { return von; } set { von = value; } }
        public DateTime Bis { get { return bis; } set { bis = value; } }
        public double Betrag { get { return betrag; } set { betrag = value; } }
        /// <summary>
        /// The setter replaces the list reference. Unlike setDetails, the assigned list is
        /// therefore shared with whoever passed it.
        /// </summary>
        public List<PreisdetailStruct> Details
        {
            get { return listDetails; }
            set { listDetails = value; }
        }
        public string ArrangementKurzform
        {
            get { return arrangementKurzform; }
            set { arrangementKurzform = value; }
        }

        /// <summary>
        /// Clearing first makes repeated calls replace the contents instead of appending. For
        /// example, a list of 3 followed by a list of 2 leaves 2 entries.
        /// </summary>
        public void setDetails(List<PreisdetailStruct> details)
        {
            // zuerst alle Preisdetails loeschen
            listDetails.Clear();
            // dann add aller Preisdetails 
            for (int i = 0; i < details.Count; i++)
            {
                listDetails.Add(details[i]);
            }
        }
    }
}
