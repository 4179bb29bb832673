// XmlSerializer classes of the OTA message OTA_NotifReportRQ with which the library confirms a reservation
// it took over, in the schema release this channel uses; only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTADorderel.OTA_NotifReportRQ
{
    /// <summary>
    /// Root element of the confirmation. The chain NotifDetails, HotelNotifReport,
    /// HotelReservations, HotelReservation mirrors the XML nesting, and every level is a single
    /// object rather than an array. One message therefore carries exactly one reservation.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_NotifReportRQ
    {
        public OTA_NotifReportRQNotifDetails NotifDetails;
        /// <summary>
        /// EchoToken is a string attribute; when it is null the serializer leaves it out.
        /// </summary>
        [XmlAttribute]
        public string EchoToken;
        [XmlAttribute]
        public DateTime TimeStamp;
        /// <summary>
        /// TimeStamp is emitted only while this flag is true.
        /// </summary>
        [XmlIgnore]
        public bool TimeStampSpecified;
        /// <summary>
        /// Version has no Specified flag and is always written, as 0 if never set.
        /// </summary>
        [XmlAttribute]
        public decimal Version;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetails
    {
        public OTA_NotifReportRQNotifDetailsHotelNotifReport HotelNotifReport;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReport
    {
        public OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservations HotelReservations;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservations
    {
        /// <summary>
        /// A single field, not an array, so at most one HotelReservation element is written inside
        /// HotelReservations.
        /// </summary>
        public OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservation HotelReservation;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservation
    {
        /// <summary>
        /// UniqueID carries the reservation's Type and ID attributes as plain strings.
        /// ResGlobalInfo follows it in declaration order.
        /// </summary>
        public OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationUniqueID UniqueID;
        public OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfo ResGlobalInfo;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationUniqueID
    {
        [XmlAttribute]
        public string Type;
        [XmlAttribute]
        public string ID;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfo
    {
        /// <summary>
        /// XmlElement on this array writes each entry as a separate HotelReservationIDs element,
        /// each wrapping a single HotelReservationID. Two entries therefore give two
        /// HotelReservationIDs elements.
        /// </summary>
        [XmlElement("HotelReservationIDs")]
        public OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfoHotelReservationIDs[] HotelReservationIDs;
        public OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfoBasicPropertyInfo BasicPropertyInfo;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfoHotelReservationIDs
    {
        public OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfoHotelReservationIDsHotelReservationID HotelReservationID;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfoHotelReservationIDsHotelReservationID
    {
        /// <summary>
        /// ResID_Type and ResID_Value are strings copied to the attributes as given; a null value
        /// omits its attribute.
        /// </summary>
        [XmlAttribute]
        public string ResID_Type;
        [XmlAttribute]
        public string ResID_Value;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfoBasicPropertyInfo
    {
        /// <summary>
        /// HotelCode and HotelName go onto BasicPropertyInfo as attributes, and each one is omitted
        /// when null.
        /// </summary>
        [XmlAttribute]
        public string HotelCode;
        [XmlAttribute]
        public string HotelName;
    }
}
