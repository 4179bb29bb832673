using System;
using System.Collections.Generic;

namespace OTADirs21 {

    // JSON bodies of the DIRS21 API that DIRS21_X.cs does not hold (A to O); written with the
    // members this library reads or writes. As there, the C# names are the wire names.

    public class AddonElement {
        public long _id { get; set; }
        public string Name { get; set; }
        public int? PricingCategory { get; set; }
        public double? TotalAmount { get; set; }
    }

    public class AddressElement {
        public string AdressLine1 { get; set; }
        public string AdressLine2 { get; set; }
        public string AdressLine3 { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public CountryElement Country { get; set; }
    }

    public class AdultElement {
    }

    public class AffiliatesElement {
    }

    public class ArrivalElement {
        public string Date { get; set; }
    }

    /// <summary>
    /// Availability of a date range. DateRangesElement creates one, so a range written for
    /// availability can set Value right away; price and condition ranges set it to null.
    /// </summary>
    public class AvailabilityElement {
        public int? Value { get; set; }
    }

    public class CancellationElement {
    }

    public class ChannelElement {
    }

    public class ChildElement {
        public int? Age { get; set; }
    }

    public class CommentsElement {
        public List<string> Comment { get; set; }
    }

    public class CommitRequest {
        public DateTime Start { get; set; }
        public DateTime DateTime { get; set; }
        public long Property_id { get; set; }
        public List<ReservationElement> Reservations { get; set; }
    }

    public class CommitResponse {
    }

    public class CommunicationElement {
        public string EMail { get; set; }
        public string Phone { get; set; }
    }

    public class CompanyElement {
        public string Name { get; set; }
    }

    public class CountryElement {
        public string ISOCode { get; set; }
    }

    public class CreditCardElement {
    }

    public class DateRangesElement {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public AvailabilityElement Availability { get; set; } = new AvailabilityElement();
        public List<RateUpdateElement> RateUpdates { get; set; }
    }

    public class InventoryRequest {
        public string Start { get; set; }
        public DateTime? DateTime { get; set; }
        public long Property_id { get; set; }
    }

    public class InventoryResponse {
        public List<RoomElement> Rooms { get; set; }
        public List<RateElement> Rates { get; set; }
        public List<RangeElement> Children { get; set; }
        public List<AddonElement> Addons { get; set; }
    }

    public class LanguageElement {
    }

    public class MessageElement {
    }

    public class NumberElement {
        public string Value { get; set; }
    }

    public class OccupancyElement {
        public List<AdultElement> Adult { get; set; }
        public List<ChildElement> Child { get; set; }
    }
}
