// XmlSerializer classes of the OTA message OTA_HotelBookingRuleNotifRQ (open/close a rate for a period,
// form Buchungsraten), written with only the members this library uses; this hub spells the status
// values in capitals.
using System;
using System.Xml.Serialization;

namespace OTA_HotelBookingRuleNotifRQ
{
    /// <summary>
    /// Root of the rate open/close request; it goes out as the OTA_HotelBookingRuleNotifRQ element
    /// in the OpenTravel namespace, and the attribute fields below land on that element.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelBookingRuleNotifRQ
    {
        /// <summary>
        /// Written as one POS element wrapping a Source child per array entry; a null array leaves
        /// POS out entirely.
        /// </summary>
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;
        public OTA_HotelBookingRuleNotifRQRuleMessages RuleMessages;
        /// <summary>
        /// Only written when TimeStampSpecified is true; XmlSerializer formats it as xs:dateTime,
        /// with a Z for a Utc value and an offset for a Local one.
        /// </summary>
        [XmlAttribute]
        public DateTime TimeStamp;
        [XmlIgnore]
        public bool TimeStampSpecified;
        /// <summary>
        /// Has no Specified partner, so the attribute is always written; Production, the only
        /// member and the default, goes out as Target="Production".
        /// </summary>
        [XmlAttribute]
        public OTA_HotelBookingRuleNotifRQTarget Target;
        /// <summary>
        /// Always written in invariant format, e.g. 1.0m gives Version="1.0", since decimal keeps
        /// its scale.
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
        [XmlAttribute]
        public string AgentDutyCode;
        [XmlAttribute]
        public string ERSP_UserID;
        [XmlAttribute]
        public string TerminalID;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SourceTypeRequestorID
    {
        [XmlAttribute]
        public string ID_Context;
        [XmlAttribute]
        public string MessagePassword;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelBookingRuleNotifRQRuleMessages
    {
        /// <summary>
        /// Flat list: each entry becomes its own RuleMessage element directly inside RuleMessages,
        /// with no extra wrapper.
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
        [XmlArrayItem("BookingRule", IsNullable = false)]
        public BookingRulesTypeBookingRule[] BookingRules;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class StatusApplicationControlType
    {
        [XmlAttribute]
        public string InvCode;
        [XmlAttribute]
        public string RatePlanCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BookingRulesTypeBookingRule
    {
        public RestrictionStatusType RestrictionStatus;
        /// <summary>
        /// Start and End are strings, written exactly as set, so the caller does all date
        /// formatting.
        /// </summary>
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RestrictionStatusType
    {
        /// <summary>
        /// Only written when StatusSpecified is true; enum members go out exactly as spelled, so
        /// OPEN or CLOSE in capitals.
        /// </summary>
        [XmlAttribute]
        public RestrictionStatusTypeStatus Status;
        [XmlIgnore]
        public bool StatusSpecified;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum RestrictionStatusTypeStatus
    {
        OPEN,
        CLOSE,
    }
}
