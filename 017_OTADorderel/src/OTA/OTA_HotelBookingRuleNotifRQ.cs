// XmlSerializer classes of the OTA message OTA_HotelBookingRuleNotifRQ (arrival/departure restrictions and
// minimum stay) in the schema release this channel uses: Restriction 0 = Master, 1 = Arrival,
// 2 = Departure; Status 0 = Open, 1 = Close; TimeUnit 3 = Day; MinMaxMessageType 0 = SetMinLOS.
using System;
using System.Xml.Serialization;

namespace OTADorderel.OTA_HotelBookingRuleNotifRQ
{
    /// <summary>
    /// Root element of the message. XmlSerializer writes it as OTA_HotelBookingRuleNotifRQ in the
    /// OTA 2003/05 namespace. RuleMessages becomes a child element; TimeStamp, Target and Version
    /// become attributes on the root.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelBookingRuleNotifRQ
    {
        public OTA_HotelBookingRuleNotifRQRuleMessages RuleMessages;
        [XmlAttribute]
        public DateTime TimeStamp;
        /// <summary>
        /// TimeStamp is written only while this flag is true, so leaving it false drops the
        /// attribute even when TimeStamp holds a date. When reading, the serializer sets the flag
        /// only if the attribute was present.
        /// </summary>
        [XmlIgnore]
        public bool TimeStampSpecified;
        /// <summary>
        /// Target has no Specified partner, so it is always written. Its only member goes on the
        /// wire as "1".
        /// </summary>
        [XmlAttribute]
        public OTA_HotelBookingRuleNotifRQTarget Target;
        /// <summary>
        /// Version is a plain decimal and is always written, so an instance that never sets it
        /// sends 0.
        /// </summary>
        [XmlAttribute]
        public decimal Version;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_HotelBookingRuleNotifRQTarget
    {
        [XmlEnum("1")]
        Item1,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelBookingRuleNotifRQRuleMessages
    {
        /// <summary>
        /// With XmlElement on the array, each entry becomes its own RuleMessage element directly
        /// under RuleMessages, with no wrapper. A null array writes no RuleMessage at all.
        /// </summary>
        [XmlElement("RuleMessage")]
        public OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage[] RuleMessage;
        [XmlAttribute]
        public string HotelCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage
    {
        public StatusApplicationControlType StatusApplicationControl;
        /// <summary>
        /// XmlArrayItem produces one BookingRules wrapper element holding a BookingRule child per
        /// entry. Because IsNullable is false, null entries are left out rather than written as nil
        /// elements.
        /// </summary>
        [XmlArrayItem("BookingRule", IsNullable = false)]
        public BookingRulesTypeBookingRule[] BookingRules;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class StatusApplicationControlType
    {
        /// <summary>
        /// Start and End are strings, so the caller must format the dates itself; the serializer
        /// copies the text unchanged, and a null string omits the attribute.
        /// </summary>
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
        [XmlAttribute]
        public string RatePlanCode;
        [XmlAttribute]
        public string InvTypeCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BookingRulesTypeBookingRule
    {
        [XmlArrayItem("LengthOfStay", IsNullable = false)]
        public LengthsOfStayTypeLengthOfStay[] LengthsOfStay;
        public RestrictionStatusType RestrictionStatus;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class LengthsOfStayTypeLengthOfStay
    {
        [XmlAttribute]
        public string Time;
        [XmlAttribute]
        public TimeUnitType TimeUnit;
        /// <summary>
        /// TimeUnit and MinMaxMessageType appear only when their flags are set to true. Without the
        /// flags, a LengthOfStay carries just Time.
        /// </summary>
        [XmlIgnore]
        public bool TimeUnitSpecified;
        [XmlAttribute]
        public LengthsOfStayTypeLengthOfStayMinMaxMessageType MinMaxMessageType;
        [XmlIgnore]
        public bool MinMaxMessageTypeSpecified;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum TimeUnitType
    {
        [XmlEnum("3")]
        Item3,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum LengthsOfStayTypeLengthOfStayMinMaxMessageType
    {
        [XmlEnum("0")]
        Item0,
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RestrictionStatusType
    {
        [XmlAttribute]
        public RestrictionStatusTypeRestriction Restriction;
        /// <summary>
        /// Restriction and Status follow the same rule: each attribute is written only when its
        /// Specified flag is true. A RestrictionStatus with both flags false serializes as an empty
        /// element.
        /// </summary>
        [XmlIgnore]
        public bool RestrictionSpecified;
        [XmlAttribute]
        public RestrictionStatusTypeStatus Status;
        [XmlIgnore]
        public bool StatusSpecified;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum RestrictionStatusTypeRestriction
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum RestrictionStatusTypeStatus
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
    }
}
