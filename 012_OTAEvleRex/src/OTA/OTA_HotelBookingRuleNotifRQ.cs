// XmlSerializer classes of the OTA message OTA_HotelBookingRuleNotifRQ (arrival/departure restriction,
// minimum stay, booking offset), written with only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTA_HotelBookingRuleNotifRQ
{
    /// <summary>
    /// Root element of the booking-rule upload. XmlRoot puts it in the OTA 2003/05 namespace, and
    /// AnonymousType means the class name is used only as the element name, not as a named schema
    /// type.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelBookingRuleNotifRQ
    {
        /// <summary>
        /// POS is written as a wrapper element POS with one Source child per entry. If the array is
        /// null, the whole POS element is left out. Null entries are skipped rather than written as
        /// nil.
        /// </summary>
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;
        public OTA_HotelBookingRuleNotifRQRuleMessages RuleMessages;
        /// <summary>
        /// XmlSerializer pairs this member with the public bool of the same name plus Specified.
        /// The attribute is written only while TimeStampSpecified is true, so setting a time
        /// without the flag sends no TimeStamp.
        /// </summary>
        [XmlAttribute]
        public DateTime TimeStamp;
        [XmlIgnore]
        public bool TimeStampSpecified;
        /// <summary>
        /// The enum is written by member name, so the only text it can produce is Production.
        /// TargetSpecified gates it in the same way as the time stamp.
        /// </summary>
        [XmlAttribute]
        public OTA_HotelBookingRuleNotifRQTarget Target;
        [XmlIgnore]
        public bool TargetSpecified;
        /// <summary>
        /// Version has no Specified partner, so it is always written. It comes out as 0 if it is
        /// never set.
        /// </summary>
        [XmlAttribute]
        public decimal Version;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_HotelBookingRuleNotifRQTarget
    {
        Production,
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SourceType
    {
        public SourceTypeRequestorID RequestorID;
        public SourceTypeBookingChannel BookingChannel;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SourceTypeRequestorID
    {
        public CompanyNameType CompanyName;
        [XmlAttribute]
        public string Instance;
        [XmlAttribute]
        public string ID_Context;
        [XmlAttribute]
        public string MessagePassword;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SourceTypeBookingChannel
    {
        [XmlAttribute]
        public string Type;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class CompanyNameType
    {
        [XmlAttribute]
        public string CompanyShortName;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelBookingRuleNotifRQRuleMessages
    {
        /// <summary>
        /// With XmlElement, each RuleMessage is written directly inside RuleMessages with no
        /// wrapper of its own. This differs from the XmlArrayItem arrays, which get one.
        /// </summary>
        [XmlElement("RuleMessage")]
        public OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage[] RuleMessage;
        /// <summary>
        /// A null HotelCode or HotelName simply drops that attribute; nothing here checks that
        /// either one is present.
        /// </summary>
        [XmlAttribute]
        public string HotelCode;
        [XmlAttribute]
        public string HotelName;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage
    {
        public StatusApplicationControlType StatusApplicationControl;
        /// <summary>
        /// BookingRules becomes a wrapper element holding one BookingRule child per entry. A null
        /// array leaves out the wrapper.
        /// </summary>
        [XmlArrayItem("BookingRule", IsNullable = false)]
        public BookingRulesTypeBookingRule[] BookingRules;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class StatusApplicationControlType
    {
        [XmlAttribute]
        public string InvCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BookingRulesTypeBookingRule
    {
        [XmlArrayItem("LengthOfStay", IsNullable = false)]
        public LengthsOfStayTypeLengthOfStay[] LengthsOfStay;
        public RestrictionStatusType RestrictionStatus;
        /// <summary>
        /// The offset, Start and End are kept as strings. Whatever text the caller puts in goes out
        /// unchanged and unchecked.
        /// </summary>
        [XmlAttribute]
        public string MinAdvancedBookingOffset;
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class LengthsOfStayTypeLengthOfStay
    {
        [XmlAttribute]
        public string Time;
        /// <summary>
        /// TimeUnit can only be Day and is written only when TimeUnitSpecified is true.
        /// </summary>
        [XmlAttribute]
        public TimeUnitType TimeUnit;
        [XmlIgnore]
        public bool TimeUnitSpecified;
        /// <summary>
        /// MinMaxMessageType can only be SetMinLOS and is gated by its Specified flag. If the flag
        /// is left false, only Time and TimeUnit go out.
        /// </summary>
        [XmlAttribute]
        public LengthsOfStayTypeLengthOfStayMinMaxMessageType MinMaxMessageType;
        [XmlIgnore]
        public bool MinMaxMessageTypeSpecified;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum TimeUnitType
    {
        Day,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum LengthsOfStayTypeLengthOfStayMinMaxMessageType
    {
        SetMinLOS,
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RestrictionStatusType
    {
        /// <summary>
        /// Restriction (Arrival or Departure) and Status (Open or Close) are each written only when
        /// their own Specified flag is true. A rule can therefore carry either one alone.
        /// </summary>
        [XmlAttribute]
        public RestrictionStatusTypeRestriction Restriction;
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
        Arrival,
        Departure,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum RestrictionStatusTypeStatus
    {
        Open,
        Close,
    }
}
