// Stand-in for the booking channels' servers (not the real products): the DRATATRA channel (OTA 1.000 XML
// on one URL, dispatch on the root element; success marker "<Success />").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ChannelServer
{
    public partial class KanalServer
    {
        private string Dratatra(KanalDaten k, string body)
        {
            XElement root = XDocument.Parse(body).Root;
            if (k.Ablehnen && root.Name.LocalName.EndsWith("NotifRQ"))
                return Text(O(root.Name.LocalName.Replace("RQ", "RS"), Abgelehnt()));
            switch (root.Name.LocalName)
            {
                case "OTA_HotelInvCountNotifRQ":
                    foreach (XElement inv in Alle(root, "Inventory"))
                    {
                        XElement sac = Erstes(inv, "StatusApplicationControl");
                        foreach (XElement c in Alle(inv, "InvCount"))
                            k.Melden("Verfuegbarkeit", A(sac, "InvCode"), "", Datum.Lesen(A(sac, "Start")), Datum.Lesen(A(sac, "End")), A(c, "Count"));
                    }
                    return Text(O("OTA_HotelInvCountNotifRS", O("Success")));

                case "OTA_HotelRateAmountNotifRQ":
                    foreach (XElement ram in Alle(root, "RateAmountMessage"))
                    {
                        XElement sac = Erstes(ram, "StatusApplicationControl");
                        foreach (XElement rate in Alle(ram, "Rate"))
                            foreach (XElement g in Alle(rate, "BaseByGuestAmt"))
                                k.Melden("Preis", A(sac, "InvCode"), A(sac, "RatePlanCode"), Datum.Lesen(A(rate, "Start")), Datum.Lesen(A(rate, "End")),
                                    A(g, "AmountAfterTax"), A(g, "NumberOfGuests") + (A(g, "AgeQualifyingCode") == "8" ? " Kind " + A(g, "MinAge") + "-" + A(g, "MaxAge") : ""));
                    }
                    return Text(O("OTA_HotelRateAmountNotifRS", O("Success")));

                case "OTA_HotelBookingRuleNotifRQ":
                    foreach (XElement rm in Alle(root, "RuleMessage"))
                    {
                        XElement sac = Erstes(rm, "StatusApplicationControl");
                        string inv = A(sac, "InvCode");
                        string rate = A(sac, "RatePlanCode");
                        DateTime von = Datum.Lesen(A(sac, "Start"));
                        DateTime bis = Datum.Lesen(A(sac, "End"));
                        foreach (XElement br in Alle(rm, "BookingRule"))
                        {
                            XElement an = Erstes(br, "ArrivalDaysOfWeek");
                            XElement ab = Erstes(br, "DepartureDaysOfWeek");
                            if (an != null)
                                k.Melden("Kondition", inv, rate, von, bis, "Anreise=" + (A(an, "Closed") == "true" ? "Close" : "Open"));
                            if (ab != null)
                                k.Melden("Kondition", inv, rate, von, bis, "Abreise=" + (A(ab, "Closed") == "true" ? "Close" : "Open"));
                            foreach (XElement rs in Alle(br, "RestrictionStatus"))
                                k.Melden("Kondition", inv, rate, von, bis, Einschraenkung(A(rs, "Restriction")) + "=" + A(rs, "Status"));
                            foreach (XElement los in Alle(br, "LengthOfStay"))
                                k.Melden("Kondition", inv, rate, von, bis, "MinLOS=" + A(los, "Time"));
                        }
                    }
                    return Text(O("OTA_HotelBookingRuleNotifRS", O("Success")));

                case "OTA_HotelRoomListRQ":
                    return Text(O("OTA_HotelRoomListRS", O("Success"), O("HotelRoomLists", O("HotelRoomList", O("RoomStays", O("RoomStay",
                        O("RoomTypes", k.Zimmer.Select(z => O("RoomType", new XAttribute("IsRoom", "true"), new XAttribute("RoomID", z.Id),
                            new XAttribute("RoomTypeCode", z.Code), O("RoomDescription", new XAttribute("Name", z.Name))))),
                        O("RoomRates", k.Raten.Select(r => O("RoomRate", new XAttribute("RatePlanID", r.Id), new XAttribute("RatePlanName", r.Name))))))))));

                case "OTA_HotelExtraListRQ":
                    return Text(O("OTA_HotelExtraListRS", O("Success"), O("ExtraLists", k.Extras.Select(e => O("Extra", new XAttribute("Id", e.Id),
                        new XAttribute("Title", e.Name), new XAttribute("Price", Betrag(e.Preis)), new XAttribute("Type", e.Art))))));

                case "OTA_ReadRQ":
                    {
                        string hotel = A(Erstes(root, "HotelReadRequest"), "HotelCode");
                        XElement liste = O("ReservationsList");
                        foreach (Buchung b in k.Buchungen.Where(x => x.Hotel == "" || x.Hotel == hotel))
                        {
                            XElement stay = O("RoomStay",
                                O("RoomTypes", O("RoomType", new XAttribute("IsRoom", "true"), new XAttribute("RoomTypeCode", b.Zimmer), new XAttribute("NumberOfUnits", b.Anzahl))),
                                O("RoomRates", O("RoomRate", new XAttribute("RatePlanCode", b.Rate), new XAttribute("RatePlanCategory", b.RateKategorie),
                                    O("Rates", O("Rate", O("Base", new XAttribute("AmountAfterTax", Betrag(b.Betrag)), new XAttribute("CurrencyCode", b.Waehrung)))))),
                                GaesteOta(b),
                                O("TimeSpan", new XAttribute("Start", Datum.Iso(b.Anreise)), new XAttribute("End", Datum.Iso(b.Abreise))),
                                O("Comments", O("Comment", O("Text", b.Kommentar))));
                            XElement services = O("Services", b.Leistungen.Select((l, i) => O("Service", new XAttribute("ServiceRPH", i + 1),
                                new XAttribute("ServiceInventoryCode", l.Code), new XAttribute("ServicePricingType", "PerStay"), new XAttribute("Quantity", l.Anzahl),
                                O("ServiceDetails", O("TimeSpan", new XAttribute("Start", Datum.Iso(b.Anreise)), new XAttribute("End", Datum.Iso(b.Abreise))),
                                    O("Total", new XAttribute("AmountAfterTax", Betrag(l.Betrag)))))));
                            XElement kunde = O("Customer",
                                O("PersonName", O("NamePrefix", b.Anrede), O("GivenName", b.Vorname), O("Surname", b.Nachname)),
                                O("Telephone", new XAttribute("PhoneNumber", b.Telefon)),
                                O("Email", b.Email),
                                O("Address", O("StreetNmbr", b.Strasse), O("CityName", b.Ort), O("PostalCode", b.Plz), O("CountryName", b.Land)));
                            liste.Add(O("HotelReservation", new XAttribute("ResStatus", b.Storniert ? "3" : "1"),
                                new XAttribute("CreateDateTime", Zeit(b.Gebucht)), new XAttribute("LastModifyDateTime", Zeit(b.Geaendert)),
                                O("UniqueID", new XAttribute("ID", b.ResId)),
                                O("RoomStays", stay), services,
                                O("ResGuests", O("ResGuest", O("Profiles", O("ProfileInfo", O("Profile", kunde)))))));
                        }
                        return Text(O("OTA_ResRetrieveRS", O("Success"), liste));
                    }
            }
            throw new InvalidOperationException("Unbekannte Nachricht " + root.Name.LocalName);
        }

        private static XElement Abgelehnt()
        {
            return O("Errors", O("Error", new XAttribute("Code", "450"), new XAttribute("ShortText", "abgelehnt")));
        }

        /// <summary>Adults (AgeQualifyingCode 10) and one entry per child (8) with its age.</summary>
        private static XElement GaesteOta(Buchung b)
        {
            return O("GuestCounts", O("GuestCount", new XAttribute("AgeQualifyingCode", "10"), new XAttribute("Count", b.Erwachsene)),
                b.KinderAlter.Select(a => O("GuestCount", new XAttribute("AgeQualifyingCode", "8"), new XAttribute("Count", 1), new XAttribute("Age", a))));
        }

        private static string Einschraenkung(string restriction)
        {
            switch (restriction)
            {
                case "Arrival":
                case "1":
                    return "Anreise";
                case "Departure":
                case "2":
                    return "Abreise";
                default:
                    return "Status";
            }
        }
    }
}
