// Stand-in for the booking channels' servers (not the real products): the Dorderel channel (OTA XML with
// numeric code lists on one URL with Basic auth; success marker "<Success></Success>").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ChannelServer
{
    public partial class KanalServer
    {
        private static XElement DorderelErfolg()
        {
            // Written as start and end tag, the spelling this client looks for.
            return O("Success", "");
        }

        private string Dorderel(KanalDaten k, string body)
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
                            k.Melden("Verfuegbarkeit", A(sac, "InvTypeCode"), "", Datum.Lesen(A(sac, "Start")), Datum.Lesen(A(sac, "End")), A(c, "Count"));
                    }
                    return Text(O("OTA_HotelInvCountNotifRS", DorderelErfolg()));

                case "OTA_HotelRateAmountNotifRQ":
                    foreach (XElement ram in Alle(root, "RateAmountMessage"))
                    {
                        XElement sac = Erstes(ram, "StatusApplicationControl");
                        foreach (XElement rate in Alle(ram, "Rate"))
                        {
                            DateTime von = Datum.Lesen(A(rate, "Start"));
                            DateTime bis = Datum.Lesen(A(rate, "End"));
                            foreach (XElement g in Alle(rate, "BaseByGuestAmt"))
                                k.Melden("Preis", A(sac, "InvTypeCode"), A(sac, "RatePlanCode"), von, bis, A(g, "AmountAfterTax"), A(g, "NumberOfGuests"));
                            foreach (XElement g in Alle(rate, "AdditionalGuestAmount"))
                                k.Melden("Preis", A(sac, "InvTypeCode"), A(sac, "RatePlanCode"), von, bis, A(g, "Amount"), "Kind " + A(g, "MinAge") + "-" + A(g, "MaxAge"));
                        }
                    }
                    return Text(O("OTA_HotelRateAmountNotifRS", DorderelErfolg()));

                case "OTA_HotelBookingRuleNotifRQ":
                    foreach (XElement rm in Alle(root, "RuleMessage"))
                    {
                        XElement sac = Erstes(rm, "StatusApplicationControl");
                        DateTime von = Datum.Lesen(A(sac, "Start"));
                        DateTime bis = Datum.Lesen(A(sac, "End"));
                        foreach (XElement rs in Alle(rm, "RestrictionStatus"))
                            k.Melden("Kondition", A(sac, "InvTypeCode"), A(sac, "RatePlanCode"), von, bis,
                                Einschraenkung(A(rs, "Restriction")) + "=" + (A(rs, "Status") == "1" ? "Close" : "Open"));
                        foreach (XElement los in Alle(rm, "LengthOfStay"))
                            k.Melden("Kondition", A(sac, "InvTypeCode"), A(sac, "RatePlanCode"), von, bis, "MinLOS=" + A(los, "Time"));
                    }
                    return Text(O("OTA_HotelBookingRuleNotifRS", DorderelErfolg()));

                case "OTA_NotifReportRQ":
                    foreach (XElement uid in Alle(root, "UniqueID"))
                    {
                        string id = A(uid, "ID");
                        k.Melden("Bestaetigung", id, "", DateTime.Today, DateTime.Today, A(uid, "Type"));
                        foreach (Buchung b in k.Buchungen.Where(x => x.ResId == id))
                            b.Bestaetigt = true;
                    }
                    return Text(O("OTA_NotifReportRS", DorderelErfolg()));

                case "OTA_ReadRQ":
                    {
                        string hotel = A(Erstes(root, "HotelReadRequest"), "HotelCode");
                        XElement liste = O("ReservationsList");
                        foreach (Buchung b in k.Buchungen.Where(x => !x.Bestaetigt && (x.Hotel == "" || x.Hotel == hotel)))
                        {
                            XElement stay = O("RoomStay", new XAttribute("IndexNumber", "1"),
                                O("RoomTypes", O("RoomType", new XAttribute("RoomTypeCode", b.Zimmer), new XAttribute("NumberOfUnits", b.Anzahl))),
                                O("RoomRates", O("RoomRate", new XAttribute("RatePlanCode", b.Rate), new XAttribute("RatePlanCategory", b.RateKategorie),
                                    O("Rates", O("Rate", new XAttribute("UnitMultiplier", "1"),
                                        O("Base", new XAttribute("AmountAfterTax", Betrag(b.Betrag)), new XAttribute("CurrencyCode", b.Waehrung)))))),
                                GaesteOta(b),
                                O("TimeSpan", new XAttribute("Start", Datum.Iso(b.Anreise)), new XAttribute("End", Datum.Iso(b.Abreise))));
                            XElement profil = O("Profile",
                                O("Customer",
                                    O("PersonName", O("NamePrefix", b.Anrede), O("GivenName", b.Vorname), O("Surname", b.Nachname)),
                                    O("Telephone", new XAttribute("PhoneNumber", b.Telefon)),
                                    O("Email", b.Email),
                                    O("Address", O("AddressLine", b.Strasse), O("CityName", b.Ort), O("PostalCode", b.Plz),
                                        O("CountryName", new XAttribute("Code", b.Land), b.Land))),
                                O("CompanyInfo", O("CompanyName", b.Firma)));
                            liste.Add(O("HotelReservation", new XAttribute("ResStatus", b.Storniert ? "Cancel" : "Book"),
                                new XAttribute("CreateDateTime", Zeit(b.Gebucht)), new XAttribute("LastModifyDateTime", Zeit(b.Geaendert)),
                                O("RoomStays", stay),
                                O("ResGlobalInfo",
                                    O("HotelReservationIDs", O("HotelReservationID", new XAttribute("ResID_Type", "14"), new XAttribute("ResID_Value", b.ResId),
                                        new XAttribute("ResID_Source", DORDEREL), new XAttribute("ResID_Date", Zeit(b.Gebucht)))),
                                    O("Comments", O("Comment", O("Text", b.Kommentar))),
                                    O("Profiles", O("ProfileInfo", profil)))));
                        }
                        return Text(O("OTA_ResRetrieveRS", DorderelErfolg(), liste));
                    }
            }
            throw new InvalidOperationException("Unbekannte Nachricht " + root.Name.LocalName);
        }
    }
}
