// Stand-in for the booking channels' servers (not the real products): the EvleRex DMS web service (SOAP
// 1.1, one string in and one string out per operation, OTA messages inside; success marker "<Success/>").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace ChannelServer
{
    public partial class KanalServer
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private string Evlerex(KanalDaten k, string body)
        {
            XElement op = XDocument.Parse(body).Root.Element(Soap + "Body").Elements().First();
            XElement arg = op.Elements().FirstOrDefault();
            string ergebnis = EvlerexOperation(k, op.Name.LocalName, arg != null ? arg.Value : null);
            return Text(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName),
                new XElement(Soap + "Body", new XElement(op.Name.Namespace + (op.Name.LocalName + "Response"), new XElement("return", ergebnis)))));
        }

        private static string EvlerexErfolg(string wurzel)
        {
            // This client looks for the element written without a space.
            return Text(O(wurzel, O("Success"))).Replace("<Success />", "<Success/>");
        }

        private string EvlerexOperation(KanalDaten k, string operation, string nachricht)
        {
            if (operation == "getServerTime")
                return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);

            XElement root = XDocument.Parse(nachricht).Root;
            if (k.Ablehnen && operation.StartsWith("set"))
                return Text(O(root.Name.LocalName.Replace("RQ", "RS"), Abgelehnt()));
            switch (operation)
            {
                case "setInventoriesAsStringOTA":
                    foreach (XElement inv in Alle(root, "Inventory"))
                    {
                        XElement sac = Erstes(inv, "StatusApplicationControl");
                        foreach (XElement c in Alle(inv, "InvCount"))
                            k.Melden("Verfuegbarkeit", A(sac, "InvCode"), "", Datum.Lesen(A(sac, "Start")), Datum.Lesen(A(sac, "End")), A(c, "Count"));
                    }
                    return EvlerexErfolg("OTA_HotelInvCountNotifRS");

                case "setRatesAsStringOTA":
                    foreach (XElement rp in Alle(root, "RatePlan"))
                    {
                        string inv = A(Erstes(rp, "SellableProduct"), "InvCode");
                        foreach (XElement rate in Alle(rp, "Rate"))
                            foreach (XElement g in Alle(rate, "BaseByGuestAmt"))
                                k.Melden("Preis", inv, "", Datum.Lesen(A(rate, "Start")), Datum.Lesen(A(rate, "End")), A(g, "AmountAfterTax"),
                                    A(g, "NumberOfGuests") + (A(g, "AgeQualifyingCode") == "8" ? " Kind " + A(g, "MinAge") + "-" + A(g, "MaxAge") : ""));
                    }
                    return EvlerexErfolg("OTA_HotelRatePlanNotifRS");

                case "setBookingrulesAsStringOTA":
                    foreach (XElement rm in Alle(root, "RuleMessage"))
                    {
                        string inv = A(Erstes(rm, "StatusApplicationControl"), "InvCode");
                        foreach (XElement br in Alle(rm, "BookingRule"))
                        {
                            DateTime von = Datum.Lesen(A(br, "Start"));
                            DateTime bis = Datum.Lesen(A(br, "End"));
                            foreach (XElement rs in Alle(br, "RestrictionStatus"))
                                k.Melden("Kondition", inv, "", von, bis, Einschraenkung(A(rs, "Restriction")) + "=" + A(rs, "Status"));
                            foreach (XElement los in Alle(br, "LengthOfStay"))
                                k.Melden("Kondition", inv, "", von, bis, "MinLOS=" + A(los, "Time"));
                            if (A(br, "MinAdvancedBookingOffset") != null)
                                k.Melden("Kondition", inv, "", von, bis, "Vorausfrist=" + A(br, "MinAdvancedBookingOffset"));
                        }
                    }
                    return EvlerexErfolg("OTA_HotelBookingRuleNotifRS");

                case "getHotelDescriptiveInfosAsStringOTA":
                    return Text(O("OTA_HotelDescriptiveInfoRS", O("HotelDescriptiveContents", O("HotelDescriptiveContent", O("FacilityInfo", O("GuestRooms",
                        k.Zimmer.Select(z => O("GuestRoom", new XAttribute("ID", z.Id), new XAttribute("RoomTypeName", z.Code),
                            O("TypeRoom", new XAttribute("Quantity", z.Anzahl), new XAttribute("RoomTypeCode", z.Code), new XAttribute("RoomType", z.Id)),
                            O("DescriptiveText", z.Name)))))))));

                case "getReservationsAsStringOTA":
                    {
                        XElement liste = O("HotelReservations");
                        foreach (Buchung b in k.Buchungen.Where(x => !x.Bestaetigt))
                        {
                            XElement ids = O("HotelReservationID", new XAttribute("ResID_Value", b.ResId), new XAttribute("ResID_Date", Zeit(b.Gebucht)));
                            if (b.Storniert)
                                ids.Add(new XAttribute("CancellationDate", Zeit(b.Geaendert)));
                            XElement gaeste = GaesteOta(b);
                            gaeste.Add(new XAttribute("IsPerRoom", "true"));
                            liste.Add(O("HotelReservation", new XAttribute("ResStatus", b.Storniert ? "Cancelled" : "Reserved"),
                                O("RoomStays", O("RoomStay", gaeste,
                                    O("RoomTypes", O("RoomType", new XAttribute("RoomID", b.Zimmer), new XAttribute("NumberOfUnits", b.Anzahl))),
                                    O("TimeSpan", new XAttribute("Start", Datum.Iso(b.Anreise)), new XAttribute("End", Datum.Iso(b.Abreise))),
                                    O("Total", new XAttribute("AmountAfterTax", Betrag(b.Betrag))))),
                                O("ResGlobalInfo", O("HotelReservationIDs", ids),
                                    O("Profiles", O("ProfileInfo", O("Profile", O("Customer", O("PersonName", b.Vorname.Length > 0 ? O("GivenName", b.Vorname) : null, O("Surname", b.Nachname)))))))));
                        }
                        return Text(O("OTA_HotelResNotifRS", O("Success"), liste));
                    }

                case "confirmReservationsAsStringOTA":
                    foreach (XElement hid in Alle(root, "HotelReservationID"))
                    {
                        string id = A(hid, "ResID_Value");
                        k.Melden("Bestaetigung", id, "", DateTime.Today, DateTime.Today, A(hid, "ResID_Type"));
                        foreach (Buchung b in k.Buchungen.Where(x => x.ResId == id))
                            b.Bestaetigt = true;
                    }
                    return EvlerexErfolg("OTA_HotelResNotifRS");
            }
            throw new InvalidOperationException("Unbekannte Operation " + operation);
        }
    }
}
