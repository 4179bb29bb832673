// XmlSerializer classes of the OTA message OTA_HotelBookingRuleRS (the hub's answer with the open/closed
// days of one rate), written with only the members this library reads; the status values are this hub's.
using System;
using System.Xml.Serialization;

namespace OTA_HotelBookingRuleRS
{
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelBookingRuleRS
    {
        /// <summary>
        /// The root's children are read in document order into this one array, each as the type its
        /// element name maps to: SuccessType, WarningsType or OTA_HotelBookingRuleRSRuleMessage;
        /// callers tell them apart by a type test.
        /// </summary>
        [XmlElement("Success", typeof(SuccessType))]
        [XmlElement("Warnings", typeof(WarningsType))]
        [XmlElement("RuleMessage", typeof(OTA_HotelBookingRuleRSRuleMessage))]
        public object[] Items;
    }

    /// <summary>
    /// Has no members; only its presence in Items carries meaning.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SuccessType
    {
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class WarningsType
    {
        /// <summary>
        /// Every Warning child of Warnings is collected here; ShortText stays null when its
        /// attribute is missing.
        /// </summary>
        [XmlElement("Warning")]
        public WarningType[] Warning;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class WarningType
    {
        [XmlAttribute]
        public string ShortText;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelBookingRuleRSRuleMessage
    {
        [XmlArrayItem("BookingRule", IsNullable = false)]
        public BookingRulesTypeBookingRule[] BookingRules;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BookingRulesTypeBookingRule
    {
        public BookingRulesTypeBookingRuleRestrictionStatus RestrictionStatus;
        /// <summary>
        /// Start and End keep the raw attribute text; turning them into dates is left to the
        /// caller.
        /// </summary>
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BookingRulesTypeBookingRuleRestrictionStatus
    {
        /// <summary>
        /// StatusSpecified tells whether the answer carried Status; if it is false, Status holds
        /// Open, the enum default, and means nothing.
        /// </summary>
        [XmlAttribute]
        public AvailabilityStatusType Status;
        [XmlIgnore]
        public bool StatusSpecified;
    }

    /// <summary>
    /// A Status text matching none of these names, spelled exactly, makes XmlSerializer.Deserialize
    /// throw InvalidOperationException.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum AvailabilityStatusType
    {
        Open,
        Close,
        OnRequest,
        CloseOnArrival,
        CloseOnArrivalOnReqest,
        RestrictedCloseOnArrival,
    }
}
