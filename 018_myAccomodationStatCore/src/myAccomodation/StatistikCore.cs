/*
 * Builds one month's accommodation statistic for a mandant. getWerte first totals beds, rooms and
 * room-days across every service and its units. It then walks the month's occupancies, resolves
 * each one's booking and country, and fills a StatistikCoreStruct. That struct holds the global
 * totals, per-country StatistikCoreLandStruct entries keyed by statistical country number, and
 * per-unit sets of occupied days. getBelegteZimmertage reads those day sets back after getWerte
 * has filled them.
 */
namespace myAccomodation {
    using System;
    using System.Collections.Generic;
    using System.Resources;

    //Hilfsklasse für Statistik
    public class StatistikCoreStruct {
        //Jahr
        public int dJahr;
        //Monat
        public int dMonat;
        //Gesamt Betten
        public int dBettenGesamt;
        //Gesamt Zimmer
        public int dZimmerGesamt;
        //Gesamt Zimmer x Tage
        public int dZimmerTage;
        //Aufenthaltsdauer Gesamt
        public double dblUGesamt;
        //Belegte Zimmer x Tage
        public int dAGesamt;
        //Länderwerte
        public SortedDictionary<int, StatistikCoreLandStruct> htLaenderZahlen;
        //Belegte Zimmer pro Tag
        public SortedDictionary<int, SortedDictionary<DateTime, int>> htBelegteZimmerTage;

        /// <summary>
        /// Both dictionaries start empty, so getBelegteZimmertage returns 0 for a month without
        /// occupancies.
        /// </summary>
        public StatistikCoreStruct() {
            htBelegteZimmerTage = new SortedDictionary<int, SortedDictionary<DateTime, int>>();
            htLaenderZahlen = new SortedDictionary<int, StatistikCoreLandStruct>();
        }

        /// <summary>
        /// Counts distinct occupied unit-days: each inner dictionary has one key per occupied day,
        /// so a unit with 3 days plus a unit with 2 gives 5; the stored values are ignored.
        /// </summary>
        public int getBelegteZimmertage() {
            int anzahl = 0;
            foreach (KeyValuePair<int, SortedDictionary<DateTime, int>> z in htBelegteZimmerTage) {
                var belegtetage = z.Value;
                anzahl += belegtetage.Values.Count;
            }
            return anzahl;
        }
    }
    public class StatistikCoreLandStruct {
        //Landnummer
        public int landnr;
        //Aufenthaltsdauer Gesamt
        public double dblUGesamt;
        //Belegte Zimmer x Tage
        public int dAGesamt;

        /// <summary>
        /// Only landnr is set here; dblUGesamt and dAGesamt start at zero and are accumulated by
        /// getWerte.
        /// </summary>
        public StatistikCoreLandStruct(int value) {
            landnr = value;
        }
    }

    public class StatistikCore {
        private database m_db;

        public StatistikCore(database db) {
            m_db = db;
        }

        /// <summary>
        /// The month window runs from the first of the month to the first of the next; for monat
        /// 12, AddMonths moves enddate into January of the next year, and an invalid monat makes
        /// the DateTime constructor throw.
        /// </summary>
        public StatistikCoreStruct getWerte(int mandantid, int jahr, int monat) {
            StatistikCoreStruct obj_result = new StatistikCoreStruct();
            obj_result.dJahr = jahr;
            obj_result.dMonat = monat;
            DateTime beginndate = new DateTime(jahr, monat, 1);
            DateTime enddate = beginndate.AddMonths(1);
            List<int> leistungids = new List<int>();
            // Betten und Zimmer in Stat eintragen
            LeistungBean obj_leistung = new LeistungBean(m_db);
            LeistungseinheitBean obj_leistungseinheit = new LeistungseinheitBean(m_db);
            List<LeistungStruct> leistungen = obj_leistung.getLeistungen(mandantid);
            if (leistungen != null) {
                foreach (LeistungStruct leistung in leistungen) {
                    List<LeistungseinheitStruct> leistungseinheiten = obj_leistungseinheit.getEinheiten(leistung.Id);
                    if (leistungseinheiten != null) {
                        // Every unit counts with the service's full capacity; 3 units of a service
                        // with 2 beds and 1 Wohneinheit in a 30-day month add 6 beds, 3 rooms and
                        // 90 room-days.
                        obj_result.dBettenGesamt += leistungseinheiten.Count * leistung.Betten;
                        obj_result.dZimmerGesamt += leistungseinheiten.Count * leistung.Wohneinheiten;
                        obj_result.dZimmerTage += leistungseinheiten.Count * leistung.Wohneinheiten * Util.daysOfMonth(monat, jahr);
                    }
                    // The id is collected even when no units were found, so the occupancy query
                    // still covers that service.
                    leistungids.Add(leistung.Id);
                }
            }

            BelegungenBean obj_belegungen = new BelegungenBean(m_db);
            BuchungposBean obj_buchungpos = new BuchungposBean(m_db);
            BuchungenBean obj_buchungen = new BuchungenBean(m_db);
            LaenderBean obj_laender = new LaenderBean(m_db);
            List<BelegungenStruct> belegungen = obj_belegungen.getBelegungen4StatistikList(mandantid, beginndate, enddate, leistungids, null, null, false);
            if (belegungen != null) {
                foreach (BelegungenStruct belegung in belegungen) {
                    int buchungid = 0;
                    int iAnzPers = 0;
                    //Personen anhand der Buchungpos-Daten holen
                    List<BuchungposStruct> buchungen = obj_buchungpos.getBuchungposFromBelegungid(belegung.Id);
                    if ((buchungen != null) && (buchungen.Count > 0)) {
                        // The booking id comes from the first position only, while persons are
                        // summed over all positions; an occupancy without positions keeps
                        // buchungid 0 and is skipped entirely.
                        buchungid = buchungen[0].Buchungid;
                        foreach (BuchungposStruct buchung in buchungen) {
                            iAnzPers += buchung.Anzpers;
                        }
                    }
                    if (buchungid != 0) {
                        SortedDictionary<DateTime, int> ht = null;
                        // The unit's day set is created before the booking lookup, so a unit can
                        // appear with no days if getBuchung returns null.
                        if (obj_result.htBelegteZimmerTage.ContainsKey(belegung.Leistungseinheitid)) {
                            ht = obj_result.htBelegteZimmerTage[belegung.Leistungseinheitid];
                        }
                        else {
                            ht = new SortedDictionary<DateTime, int>();
                            obj_result.htBelegteZimmerTage.Add(belegung.Leistungseinheitid, ht);
                        }
                        BuchungenStruct obj_buchung = obj_buchungen.getBuchung(buchungid);
                        if (obj_buchung != null) {
                            int iStatLandNr = 0;
                            if (obj_buchung.Landid > 0) {
                                LaenderStruct obj_land = obj_laender.getLand(obj_buchung.Landid);
                                if (obj_land != null) {
                                    iStatLandNr = obj_land.StatLandNr;
                                }
                            }
                            // A booking without a country, with an unknown country, or with
                            // StatLandNr 0 is counted under 90.
                            if (iStatLandNr == 0) {
                                iStatLandNr = 90;
                            }
                            StatistikCoreLandStruct obj_landconneg = null;
                            if (obj_result.htLaenderZahlen.ContainsKey(iStatLandNr)) {
                                obj_landconneg = obj_result.htLaenderZahlen[iStatLandNr];
                            }
                            else {
                                obj_landconneg = new StatistikCoreLandStruct(iStatLandNr);
                                obj_result.htLaenderZahlen.Add(iStatLandNr, obj_landconneg);
                            }
                            DateTime dt1 = DateTime.MinValue;
                            DateTime dt2 = DateTime.MinValue;
                            // Arrivals are counted only when Von lies inside the window, with
                            // enddate itself included; stays that began earlier start at
                            // beginndate and add no arrivals.
                            if ((belegung.Von.CompareTo(beginndate) >= 0) && (belegung.Von.CompareTo(enddate) <= 0)) {
                                //Belegte Zimmer x Tage - Anzahlpersonen
                                obj_result.dAGesamt += iAnzPers;
                                obj_landconneg.dAGesamt += iAnzPers;
                                dt1 = new DateTime(belegung.Von.Year, belegung.Von.Month, belegung.Von.Day, 0, 0, 0);
                            }
                            else {
                                dt1 = beginndate;
                            }
                            // The end is clipped to enddate, and both ends are truncated to
                            // midnight so day keys match.
                            if (belegung.Bis.CompareTo(enddate) > 0) {
                                dt2 = enddate;
                            }
                            else {
                                dt2 = new DateTime(belegung.Bis.Year, belegung.Bis.Month, belegung.Bis.Day, 0, 0, 0);
                            }
                            foreach (DateTime day in Util.EachDay(dt1, dt2)) {
                                // A day is recorded only once per unit, so overlapping occupancies
                                // of the same unit are not double counted.
                                if (!ht.ContainsKey(day)) {
                                    ht.Add(day, 1);
                                }
                            }
                            // Aufenthaltsdauer kumuliert
                            obj_result.dblUGesamt += dt2.Subtract(dt1).TotalDays * iAnzPers;
                            // As with the total above, nights times persons are added; a stay from
                            // the 10th to the 14th with 2 persons adds 4 × 2 = 8.
                            obj_landconneg.dblUGesamt += dt2.Subtract(dt1).TotalDays * iAnzPers;
                        }
                    }
                }
            }
            return obj_result;
        }
    }
}
