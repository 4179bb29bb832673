// XmlSerializer classes of the OTA message OTA_NotifReportRQ, which the hub sends back as answer to a read
// of rate plans and conditions; written with only the members this library reads.
using System;
using System.Xml.Serialization;

namespace OTA_NotifReportRQ
{
    /// <summary>
    /// Used for reading the hub's answer: deserialize it with an XmlSerializer for this type; child
    /// elements not declared in these classes are skipped without error.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_NotifReportRQ
    {
        public OTA_NotifReportRQNotifDetails NotifDetails;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetails
    {
        public OTA_NotifReportRQNotifDetailsHotelNotifReport HotelNotifReport;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReport
    {
        /// <summary>
        /// Either list may be missing from the answer, and its field then stays null, so both need
        /// a null check before use.
        /// </summary>
        public OTA_NotifReportRQNotifDetailsHotelNotifReportAvailStatusMessages AvailStatusMessages;
        public OTA_NotifReportRQNotifDetailsHotelNotifReportRateAmountMessages RateAmountMessages;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReportAvailStatusMessages
    {
        /// <summary>
        /// AvailStatusMessage elements repeat directly inside AvailStatusMessages; each becomes one
        /// array entry in document order.
        /// </summary>
        [XmlElement("AvailStatusMessage")]
        public AvailStatusMessageType[] AvailStatusMessage;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReportRateAmountMessages
    {
        [XmlElement("RateAmountMessage")]
        public RateAmountMessageType[] RateAmountMessage;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RateAmountMessageType
    {
        /// <summary>
        /// Only StatusApplicationControl is mapped here; any rate amounts inside a
        /// RateAmountMessage are not read into these classes.
        /// </summary>
        public StatusApplicationControlType StatusApplicationControl;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class AvailStatusMessageType
    {
        public StatusApplicationControlType StatusApplicationControl;
        public LengthsOfStayType LengthsOfStay;
        /// <summary>
        /// One entry per RestrictionStatus element, so a single message can carry separate entries
        /// for Master, Arrival and Departure.
        /// </summary>
        [XmlElement("RestrictionStatus")]
        public AvailStatusMessageTypeRestrictionStatus[] RestrictionStatus;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class StatusApplicationControlType
    {
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
        [XmlAttribute]
        public string InvCode;
        [XmlAttribute]
        public string RatePlanCode;
        /// <summary>
        /// RatePlanCategory stays text; no conversion is made on read.
        /// </summary>
        [XmlAttribute]
        public string RatePlanCategory;
        /// <summary>
        /// IsRoom has no Specified partner, so a missing attribute reads as false.
        /// </summary>
        [XmlAttribute]
        public bool IsRoom;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class LengthsOfStayType
    {
        [XmlElement("LengthOfStay")]
        public LengthsOfStayTypeLengthOfStay[] LengthOfStay;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class LengthsOfStayTypeLengthOfStay
    {
        /// <summary>
        /// Time stays a string; it has to be converted by the caller, in the unit that TimeUnit
        /// names.
        /// </summary>
        [XmlAttribute]
        public string Time;
        /// <summary>
        /// TimeUnit and MinMaxMessageType have no Specified flag, so a missing attribute reads as
        /// the first member, Year or SetMinLOS, the same as an explicit value.
        /// </summary>
        [XmlAttribute]
        public TimeUnitType TimeUnit;
        [XmlAttribute]
        public LengthsOfStayTypeLengthOfStayMinMaxMessageType MinMaxMessageType;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum TimeUnitType
    {
        Year,
        Month,
        Week,
        Day,
        Hour,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum LengthsOfStayTypeLengthOfStayMinMaxMessageType
    {
        SetMinLOS,
        RemoveMinLOS,
        SetMaxLOS,
        RemoveMaxLOS,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class AvailStatusMessageTypeRestrictionStatus
    {
        /// <summary>
        /// For the same reason a missing Restriction reads as Master and a missing Status as Open.
        /// </summary>
        [XmlAttribute]
        public AvailStatusMessageTypeRestrictionStatusRestriction Restriction;
        [XmlAttribute]
        public AvailabilityStatusType Status;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum AvailStatusMessageTypeRestrictionStatusRestriction
    {
        Master,
        Arrival,
        Departure,
    }

    /// <summary>
    /// Only Open and Close are mapped; any other Status text makes Deserialize throw
    /// InvalidOperationException.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum AvailabilityStatusType
    {
        Open,
        Close,
    }
}
