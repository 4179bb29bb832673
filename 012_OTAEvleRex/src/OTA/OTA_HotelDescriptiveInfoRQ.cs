// XmlSerializer classes of the OTA message OTA_HotelDescriptiveInfoRQ (read the house's room categories),
// written with only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTA_HotelDescriptiveInfoRQ
{
    /// <summary>
    /// Root element of the request for room categories, in the OTA 2003/05 namespace, built by the
    /// caller and serialized as a whole.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelDescriptiveInfoRQ
    {
        /// <summary>
        /// POS becomes a POS wrapper element with one Source child per entry. A null array drops
        /// the element.
        /// </summary>
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;
        public OTA_HotelDescriptiveInfoRQHotelDescriptiveInfos HotelDescriptiveInfos;
        /// <summary>
        /// The time stamp and Target are written only while their Specified flags are true. Version
        /// is always written, as 0 if never set.
        /// </summary>
        [XmlAttribute]
        public DateTime TimeStamp;
        [XmlIgnore]
        public bool TimeStampSpecified;
        [XmlAttribute]
        public OTA_HotelDescriptiveInfoRQTarget Target;
        [XmlIgnore]
        public bool TargetSpecified;
        [XmlAttribute]
        public decimal Version;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_HotelDescriptiveInfoRQTarget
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
    public class OTA_HotelDescriptiveInfoRQHotelDescriptiveInfos
    {
        /// <summary>
        /// Each HotelDescriptiveInfo is written directly inside HotelDescriptiveInfos with no
        /// further wrapper. If that object exists but the array is null, the element is written
        /// empty.
        /// </summary>
        [XmlElement("HotelDescriptiveInfo")]
        public OTA_HotelDescriptiveInfoRQHotelDescriptiveInfosHotelDescriptiveInfo[] HotelDescriptiveInfo;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelDescriptiveInfoRQHotelDescriptiveInfosHotelDescriptiveInfo
    {
        /// <summary>
        /// A null FacilityInfo drops the element, and with it the SendGuestRooms flag.
        /// </summary>
        public HotelDescriptiveInfoRequestTypeFacilityInfo FacilityInfo;
        [XmlAttribute]
        public string HotelCode;
        [XmlAttribute]
        public string HotelName;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class HotelDescriptiveInfoRequestTypeFacilityInfo
    {
        /// <summary>
        /// The bool is written as true or false only when SendGuestRoomsSpecified is true.
        /// Otherwise the attribute is absent, even though its default value is false.
        /// </summary>
        [XmlAttribute]
        public bool SendGuestRooms;
        [XmlIgnore]
        public bool SendGuestRoomsSpecified;
    }
}
