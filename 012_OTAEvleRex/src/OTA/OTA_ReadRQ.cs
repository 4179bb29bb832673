// XmlSerializer classes of the OTA message OTA_ReadRQ (read the house's reservations), written with only
// the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTA_ReadRQ
{
    /// <summary>
    /// Root element of the reservation read request, in the OTA 2003/05 namespace. TimeStamp and
    /// Target go out only with their Specified flags set, while Version is always written.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_ReadRQ
    {
        /// <summary>
        /// POS becomes a POS wrapper with one Source child per entry. A null array leaves it out.
        /// </summary>
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;
        public OTA_ReadRQReadRequests ReadRequests;
        [XmlAttribute]
        public DateTime TimeStamp;
        [XmlIgnore]
        public bool TimeStampSpecified;
        [XmlAttribute]
        public OTA_ReadRQTarget Target;
        [XmlIgnore]
        public bool TargetSpecified;
        [XmlAttribute]
        public decimal Version;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_ReadRQTarget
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
    public class OTA_ReadRQReadRequests
    {
        /// <summary>
        /// The object array maps only HotelReadRequest. Each entry must be an
        /// OTA_ReadRQReadRequestsHotelReadRequest, and an entry of another type makes serialization
        /// throw.
        /// </summary>
        [XmlElement("HotelReadRequest", typeof(OTA_ReadRQReadRequestsHotelReadRequest))]
        public object[] Items;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_ReadRQReadRequestsHotelReadRequest
    {
        public OTA_ReadRQReadRequestsHotelReadRequestSelectionCriteria SelectionCriteria;
        /// <summary>
        /// HotelCode and HotelName go on the HotelReadRequest element and are dropped when null.
        /// </summary>
        [XmlAttribute]
        public string HotelCode;
        [XmlAttribute]
        public string HotelName;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_ReadRQReadRequestsHotelReadRequestSelectionCriteria
    {
        /// <summary>
        /// Start and End are strings written exactly as the caller formats them.
        /// </summary>
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
        /// <summary>
        /// SelectionType can only be Last and is written only while SelectionTypeSpecified is true.
        /// Without the flag, only the date range is sent.
        /// </summary>
        [XmlAttribute]
        public OTA_ReadRQReadRequestsHotelReadRequestSelectionCriteriaSelectionType SelectionType;
        [XmlIgnore]
        public bool SelectionTypeSpecified;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_ReadRQReadRequestsHotelReadRequestSelectionCriteriaSelectionType
    {
        Last,
    }
}
