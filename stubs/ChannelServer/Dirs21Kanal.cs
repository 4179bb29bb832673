// Stand-in for the booking channels' servers (not the real products): the DIRS21 API (JSON on
// {base}/inventory, update, reservations, commit; success marker "Status":"Success").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ChannelServer
{
    public partial class KanalServer
    {
        private static long Nummer(string s)
        {
            return long.Parse(s, CultureInfo.InvariantCulture);
        }

        private string Dirs21(KanalDaten k, string dienst, string body)
        {
            JObject rq = JObject.Parse(body);
            if (k.Ablehnen && dienst == "update")
                return "{\"Status\":\"Error\"}";
            switch (dienst)
            {
                case "inventory":
                    return new JObject(
                        new JProperty("Rooms", new JArray(k.Zimmer.Select(z => new JObject(new JProperty("_id", Nummer(z.Id)), new JProperty("Name", z.Name))))),
                        new JProperty("Rates", new JArray(k.Raten.Select(r => new JObject(new JProperty("_id", Nummer(r.Id)), new JProperty("Name", r.Name))))),
                        new JProperty("Children", new JArray(k.Kinder.Select(c => new JObject(new JProperty("_id", Nummer(c.Id)),
                            new JProperty("AgeMin", c.Von), new JProperty("AgeMax", c.Bis))))),
                        new JProperty("Addons", new JArray(k.Extras.Select(e => new JObject(new JProperty("_id", Nummer(e.Id)), new JProperty("Name", e.Name),
                            new JProperty("PricingCategory", int.Parse(e.Art == "" ? "0" : e.Art)), new JProperty("TotalAmount", e.Preis)))))
                        ).ToString(Formatting.None);

                case "update":
                    foreach (JObject pu in rq["ProductUpdates"])
                    {
                        string zimmer = (string)pu["_id"];
                        foreach (JObject dr in pu["DateRanges"])
                        {
                            DateTime von = (DateTime)dr["Start"];
                            DateTime bis = (DateTime)dr["End"];
                            if (dr["Availability"] != null && dr["Availability"].Type == JTokenType.Object && dr["Availability"]["Value"].Type != JTokenType.Null)
                                k.Melden("Verfuegbarkeit", zimmer, "", von, bis, (string)dr["Availability"]["Value"]);
                            if (dr["RateUpdates"] == null || dr["RateUpdates"].Type != JTokenType.Array)
                                continue;
                            foreach (JObject ru in dr["RateUpdates"])
                            {
                                string rate = (string)ru["_id"];
                                if (ru["Rate"] != null && ru["Rate"].Type == JTokenType.Object && ru["Rate"]["Value"].Type != JTokenType.Null)
                                    k.Melden("Preis", zimmer, rate, von, bis, ((double)ru["Rate"]["Value"]).ToString(CultureInfo.InvariantCulture),
                                        (string)ru["Occupancy"] + ((string)ru["Age"] != null ? " Kind " + (string)ru["Age"] : ""));
                                foreach (string feld in new[] { "CTA", "CTD", "Status", "MinLos" })
                                    if (ru[feld] != null && ru[feld].Type != JTokenType.Null)
                                        k.Melden("Kondition", zimmer, rate, von, bis, feld + "=" + (string)ru[feld]);
                            }
                        }
                    }
                    return "{\"Status\":\"Success\"}";

                case "reservations":
                    return new JObject(new JProperty("Status", "Success"), new JProperty("Reservations",
                        new JArray(k.Buchungen.Where(b => !b.Bestaetigt).Select(b => Dirs21Reservierung(b, (long)rq["Property_id"]))))).ToString(Formatting.None);

                case "commit":
                    foreach (JObject re in rq["Reservations"])
                        foreach (JObject n in re["Numbers"])
                        {
                            string id = (string)n["Value"];
                            k.Melden("Bestaetigung", id, "", DateTime.Today, DateTime.Today, (string)re["Status"]);
                            foreach (Buchung b in k.Buchungen.Where(x => x.ResId == id))
                                b.Bestaetigt = true;
                        }
                    return "{\"Status\":\"Success\"}";
            }
            throw new InvalidOperationException("Unbekannter Dienst " + dienst);
        }

        private static JObject Dirs21Reservierung(Buchung b, long property)
        {
            JArray kinder = new JArray(b.KinderAlter.Select(a => new JObject(new JProperty("Age", a))));
            JArray erwachsene = new JArray(Enumerable.Range(0, b.Erwachsene).Select(i => new JObject()));
            return new JObject(
                new JProperty("Numbers", new JArray(new JObject(new JProperty("Value", b.ResId)))),
                new JProperty("Status", b.Storniert ? "2" : "1"),
                new JProperty("AmountAfterTax", b.Betrag),
                new JProperty("Currency", b.Waehrung),
                new JProperty("Arrival", new JObject(new JProperty("Date", Datum.Iso(b.Anreise)))),
                new JProperty("Depature", new JObject(new JProperty("Date", Datum.Iso(b.Abreise)))),
                new JProperty("Comments", new JObject(new JProperty("Comment", new JArray(b.Kommentar == "" ? new string[0] : new[] { b.Kommentar })))),
                new JProperty("Created", Zeit(b.Gebucht)),
                new JProperty("Modified", Zeit(b.Geaendert)),
                new JProperty("Property", new JObject(new JProperty("_id", property))),
                new JProperty("ProfileInfos", new JArray(new JObject(
                    new JProperty("PersonalSpecified", true),
                    new JProperty("Personal", new JObject(new JProperty("Salutation", b.Anrede), new JProperty("Givenname", b.Vorname), new JProperty("Lastname", b.Nachname))),
                    new JProperty("CommunicationSpecified", true),
                    new JProperty("Communication", new JObject(new JProperty("EMail", b.Email), new JProperty("Phone", b.Telefon))),
                    new JProperty("AddressSpecified", true),
                    new JProperty("Address", new JArray(new JObject(new JProperty("AdressLine1", b.Strasse), new JProperty("PostalCode", b.Plz),
                        new JProperty("City", b.Ort), new JProperty("Country", new JObject(new JProperty("ISOCode", b.Land)))))),
                    new JProperty("CompanySpecified", b.Firma != ""),
                    new JProperty("Company", new JObject(new JProperty("Name", b.Firma)))))),
                new JProperty("Rooms", new JArray(new JObject(
                    new JProperty("_id", Nummer(b.Zimmer)),
                    new JProperty("Rate", new JObject(new JProperty("_id", b.Rate == "" ? 0 : Nummer(b.Rate)))),
                    new JProperty("Occupancy", new JObject(new JProperty("Adult", erwachsene), new JProperty("Child", kinder)))))));
        }
    }
}
