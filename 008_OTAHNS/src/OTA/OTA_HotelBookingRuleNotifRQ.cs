// XmlSerializer classes of the OTA message OTA_HotelBookingRuleNotifRQ (arrival/departure restrictions and
// minimum stay), written with only the members this library uses. Restriction is declared before Status:
// the request text is rewritten on exactly that attribute order.
using System;
using System.Xml.Serialization;

namespace OTA_HotelBookingRuleNotifRQ
{
    /// <summary>
    /// On serialization, child elements are written in declaration order, POS before RuleMessages,
    /// and null members are left out.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelBookingRuleNotifRQ
    {
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;
        public OTA_HotelBookingRuleNotifRQRuleMessages RuleMessages;
        /// <summary>
        /// TimeStamp is written only when TimeStampSpecified is true; otherwise the attribute is
        /// omitted whatever value it holds.
        /// </summary>
        [XmlAttribute]
        public DateTime TimeStamp;
        [XmlIgnore]
        public bool TimeStampSpecified;
        /// <summary>
        /// Enum values serialize by member name, so Production writes Target="Production", but only
        /// when TargetSpecified is set.
        /// </summary>
        [XmlAttribute]
        public OTA_HotelBookingRuleNotifRQTarget Target;
        [XmlIgnore]
        public bool TargetSpecified;
        /// <summary>
        /// This attribute has no Specified flag and is always written. The decimal keeps its scale:
        /// 1.000m writes Version="1.000", while 1m writes Version="1".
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
        public string AgentSine;
        [XmlAttribute]
        public string AgentDutyCode;
        [XmlAttribute]
        public string HotelCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SourceTypeRequestorID
    {
        [XmlAttribute]
        public string ID_Context;
        [XmlAttribute]
        public string Name;
        [XmlAttribute]
        public string MessagePassword;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelBookingRuleNotifRQRuleMessages
    {
        /// <summary>
        /// RuleMessage entries are written directly under RuleMessages without a further wrapper.
        /// </summary>
        [XmlElement("RuleMessage")]
        public OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage[] RuleMessage;
        [XmlAttribute]
        public string HotelCode;
        [XmlAttribute]
        public string HotelName;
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
        /// <summary>
        /// Start and End are written exactly as given; no date formatting happens here.
        /// </summary>
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
        [XmlAttribute]
        public string InvCode;
        [XmlAttribute]
        public string RatePlanCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BookingRulesTypeBookingRule
    {
        /// <summary>
        /// A null array omits its wrapper element, while an empty array still writes it. For
        /// example, new CancelPenaltyType[0] gives &lt;CancelPenalties /&gt;.
        /// </summary>
        [XmlArrayItem("CancelPenalty", IsNullable = false)]
        public CancelPenaltyType[] CancelPenalties;
        [XmlArrayItem("LengthOfStay", IsNullable = false)]
        public LengthsOfStayTypeLengthOfStay[] LengthsOfStay;
        public RestrictionStatusType RestrictionStatus;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class CancelPenaltyType
    {
        [XmlAttribute]
        public string PolicyCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class LengthsOfStayTypeLengthOfStay
    {
        /// <summary>
        /// For example, Time "3" with TimeUnit Day and MinMaxMessageType SetMinLOS, both Specified
        /// flags set, writes &lt;LengthOfStay Time="3" TimeUnit="Day" MinMaxMessageType="SetMinLOS"
        /// /&gt;. Without the flags, only Time is written.
        /// </summary>
        [XmlAttribute]
        public string Time;
        [XmlAttribute]
        public TimeUnitType TimeUnit;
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
        /// Restriction defaults to Master, the first enum member. It is written only when
        /// RestrictionSpecified is true, so setting just Restriction = Arrival writes nothing.
        /// </summary>
        [XmlAttribute]
        public RestrictionStatusTypeRestriction Restriction;
        [XmlIgnore]
        public bool RestrictionSpecified;
        [XmlAttribute]
        public RestrictionStatusTypeStatus Status;
        /// <summary>
        /// Status also needs its flag. With Restriction Departure and Status Close and both flags
        /// set, the output is &lt;RestrictionStatus Restriction="Departure" Status="Close" /&gt;.
        /// </summary>
        [XmlIgnore]
        public bool StatusSpecified;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum RestrictionStatusTypeRestriction
    {
        Master,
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
