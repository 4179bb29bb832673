// Stand-in for the booking channels' servers (not the real products): the BelvoRio hub (OTA 1.007 XML on
// /hub/data and /hub/reservations; success is transport level, reads answer with OTA documents).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ChannelServer
{
    public partial class KanalServer
    {
        private string BelvoRio(KanalDaten k, string body, bool reservierungen)
        {
            XElement root = XDocument.Parse(body).Root;
            switch (root.Name.LocalName)
            {
                case "OTA_HotelInvCountNotifRQ":
                    foreach (XElement inv in Alle(root, "Inventory"))
                    {
                        XElement sac = Erstes(inv, "StatusApplicationControl");
                        string code = A(sac, "InvCode");
                        DateTime von = Datum.Lesen(A(sac, "Start"));
                        DateTime bis = Datum.Lesen(A(sac, "End"));
                        foreach (XElement c in Alle(inv, "InvCount"))
                            k.Melden("Verfuegbarkeit", code, A(c, "Name"), von, bis, A(c, "Count"));
                        foreach (XElement r in Alle(inv, "InvRate"))
                            k.Melden("Preis", code, A(r, "Name"), von, bis, A(r, "Amount"), A(r, "Persons"));
                        foreach (XElement o in Alle(inv, "InvOccupancyCondition"))
                            k.Melden("Belegungskondition", code, A(o, "Name"), von, bis, string.Join(";",
                                o.Attributes().Where(x => x.Name.LocalName != "Name").Select(x => x.Name.LocalName + "=" + x.Value)));
                        foreach (XElement l in Alle(inv, "InvLengthOfStayCondition"))
                            k.Melden("Kondition", code, A(l, "Name"), von, bis, "MinLOS=" + A(l, "MinimumLengthOfStay"));
                        foreach (XElement b in Alle(inv, "InvBookStartEndCondition"))
                        {
                            k.Melden("Kondition", code, A(b, "Name"), von, bis, "Anreise=" + (A(b, "BookStartMon") == "true" ? "Open" : "Close"));
                            k.Melden("Kondition", code, A(b, "Name"), von, bis, "Abreise=" + (A(b, "BookEndMon") == "true" ? "Open" : "Close"));
                        }
                    }
                    return Text(O("OTA_HotelInvCountNotifRS", O("Success")));

                case "OTA_HotelBookingRuleNotifRQ":
                    foreach (XElement rm in Alle(root, "RuleMessage"))
                    {
                        XElement sac = Erstes(rm, "StatusApplicationControl");
                        foreach (XElement br in Alle(rm, "BookingRule"))
                        {
                            string s = A(Erstes(br, "RestrictionStatus"), "Status");
                            k.Melden("Kondition", A(sac, "InvCode"), A(sac, "RatePlanCode"), Datum.Lesen(A(br, "Start")), Datum.Lesen(A(br, "End")),
                                "Status=" + (s == "CLOSE" ? "Close" : "Open"));
                        }
                    }
                    return Text(O("OTA_HotelBookingRuleNotifRS", O("Success")));

                case "OTA_HotelBookingRuleRQ":
                    {
                        XElement sa = Erstes(root, "StatusApplication");
                        string inv = A(sa, "InvCode");
                        string rate = A(sa, "RatePlanCode");
                        // Per day the last status sent wins; runs of equal days become one rule.
                        List<Meldung> ms = k.Empfangen.Where(m => m.Art == "Kondition" && m.Zimmer == inv && m.Rate == rate && m.Wert.StartsWith("Status=")).ToList();
                        if (ms.Count == 0)
                        {
                            return Text(O("OTA_HotelBookingRuleRS", O("Success"), O("Warnings", O("Warning", new XAttribute("ShortText", "No Results")))));
                        }
                        XElement rules = O("BookingRules");
                        DateTime? start = null;
                        DateTime letzter = DateTime.MinValue;
                        string laufend = null;
                        foreach (DateTime tag in Tage(ms.Min(m => m.Von), ms.Max(m => m.Bis)))
                        {
                            string st = k.Kondition(inv, rate, tag, "Status");
                            if (st != laufend || (start != null && tag != letzter.AddDays(1)))
                            {
                                if (laufend != null)
                                    rules.Add(BelvoRioRegel(start.Value, letzter, laufend));
                                start = tag;
                                laufend = st;
                            }
                            letzter = tag;
                        }
                        if (laufend != null)
                            rules.Add(BelvoRioRegel(start.Value, letzter, laufend));
                        return Text(O("OTA_HotelBookingRuleRS", O("Success"), O("RuleMessage", rules)));
                    }

                case "OTA_ReadRQ":
                    if (reservierungen)
                        return BelvoRioReservierungen(k, root);
                    return BelvoRioRaten(k, root);
            }
            throw new InvalidOperationException("Unbekannte Nachricht " + root.Name.LocalName);
        }

        private static XElement BelvoRioRegel(DateTime von, DateTime bis, string status)
        {
            return O("BookingRule", new XAttribute("Start", Datum.Iso(von)), new XAttribute("End", Datum.Iso(bis)),
                O("RestrictionStatus", new XAttribute("Status", status)));
        }

        /// <summary>
        /// Rate plans of every room, and - when a period is asked for - per day the arrival,
        /// departure and minimum-stay conditions received for it.
        /// </summary>
        private string BelvoRioRaten(KanalDaten k, XElement root)
        {
            XElement rates = O("RateAmountMessages");
            foreach (Zimmer z in k.Zimmer)
                foreach (Rate r in k.Raten)
                    rates.Add(O("RateAmountMessage", O("StatusApplicationControl", new XAttribute("IsRoom", "true"),
                        new XAttribute("InvCode", z.Code), new XAttribute("RatePlanCode", r.Code), new XAttribute("RatePlanCategory", r.Kategorie))));

            XElement avail = O("AvailStatusMessages");
            XElement span = Erstes(root, "ReservationTimeSpan");
            if (span != null)
            {
                foreach (Zimmer z in k.Zimmer)
                    foreach (Rate r in k.Raten)
                        foreach (DateTime tag in Tage(Datum.Lesen(A(span, "Start")), Datum.Lesen(A(span, "End"))))
                        {
                            string an = k.Kondition(z.Code, r.Code, tag, "Anreise");
                            string ab = k.Kondition(z.Code, r.Code, tag, "Abreise");
                            string los = k.Kondition(z.Code, r.Code, tag, "MinLOS");
                            if (an == null && ab == null && los == null)
                                continue;
                            XElement m = O("AvailStatusMessage", O("StatusApplicationControl", new XAttribute("IsRoom", "true"),
                                new XAttribute("InvCode", z.Code), new XAttribute("RatePlanCode", r.Code),
                                new XAttribute("Start", Datum.Iso(tag)), new XAttribute("End", Datum.Iso(tag))));
                            if (los != null)
                                m.Add(O("LengthsOfStay", O("LengthOfStay", new XAttribute("MinMaxMessageType", "SetMinLOS"),
                                    new XAttribute("TimeUnit", "Day"), new XAttribute("Time", los))));
                            if (an != null)
                                m.Add(O("RestrictionStatus", new XAttribute("Restriction", "Arrival"), new XAttribute("Status", an)));
                            if (ab != null)
                                m.Add(O("RestrictionStatus", new XAttribute("Restriction", "Departure"), new XAttribute("Status", ab)));
                            avail.Add(m);
                        }
            }
            return Text(O("OTA_NotifReportRQ", O("NotifDetails", O("HotelNotifReport", avail, rates))));
        }

        /// <summary>Bookings of the hotel asked for whose last change falls into the period asked for.</summary>
        private string BelvoRioReservierungen(KanalDaten k, XElement root)
        {
            XElement hrr = Erstes(root, "HotelReadRequest");
            string hotel = A(hrr, "HotelCode");
            XElement span = Erstes(root, "ReservationTimeSpan");
            DateTime von = Datum.Lesen(A(span, "Start"));
            DateTime bis = Datum.Lesen(A(span, "End"));
            XElement liste = O("ReservationsList");
            foreach (Buchung b in k.Buchungen.Where(x => (x.Hotel == "" || x.Hotel == hotel) && x.Geaendert.Date >= von && x.Geaendert.Date <= bis))
            {
                XElement stay = O("RoomStay",
                    O("RoomTypes", O("RoomType", new XAttribute("IsRoom", "true"), new XAttribute("RoomTypeCode", b.Zimmer), new XAttribute("NumberOfUnits", b.Anzahl))),
                    O("RoomRates", O("RoomRate", new XAttribute("RatePlanCode", b.Rate), new XAttribute("RatePlanCategory", b.RateKategorie),
                        O("Total", new XAttribute("AmountAfterTax", Betrag(b.Betrag)), new XAttribute("CurrencyCode", b.Waehrung)))),
                    O("GuestCounts", O("GuestCount", new XAttribute("Count", b.Erwachsene)),
                        b.KinderAlter.Select(a => O("GuestCount", new XAttribute("Count", 1), new XAttribute("Age", a)))),
                    O("TimeSpan", new XAttribute("Start", Datum.Iso(b.Anreise)), new XAttribute("End", Datum.Iso(b.Abreise))),
                    O("BasicPropertyInfo", new XAttribute("HotelCode", hotel), new XAttribute("BrandCode", ""), new XAttribute("BrandName", "")));
                XElement services = O("Services", b.Leistungen.Select((l, i) => O("Service", new XAttribute("ServiceRPH", i + 1),
                    new XAttribute("ServiceInventoryCode", l.Code), O("ServiceDetails", O("Fees", O("Fee", new XAttribute("Amount", Betrag(l.Betrag))))))));
                XElement kunde = O("Customer",
                    O("PersonName", new XAttribute("NameType", b.Anrede), O("GivenName", b.Vorname), O("Surname", b.Nachname)),
                    O("Email", b.Email),
                    O("Address", O("AddressLine", b.Strasse), O("CityName", b.Ort), O("PostalCode", b.Plz), O("CountryName", new XAttribute("Code", b.Land))));
                liste.Add(O("HotelReservation", new XAttribute("ResStatus", b.Storniert ? "CO" : "Book"), new XAttribute("LastModifyDateTime", Zeit(b.Geaendert)),
                    O("RoomStays", stay), services,
                    O("ResGuests", O("ResGuest", O("Profiles", O("ProfileInfo", O("Profile", kunde))))),
                    O("ResGlobalInfo", O("Comments", O("Comment", O("Text", b.Kommentar))),
                        O("HotelReservationIDs", O("HotelReservationID", new XAttribute("ResID_Value", b.ResId), new XAttribute("ResID_Date", Zeit(b.Gebucht)),
                            new XAttribute("ResID_Source", BELVORIO), new XAttribute("ResID_SourceContext", ""))))));
            }
            return Text(O("OTA_ResRetrieveRS", O("Success"), liste));
        }
    }
}
