// XmlSerializer classes of the channel's message OTA_HotelRoomListRS (room categories and rate plans),
// written with only the members this library reads.
using System;
using System.Xml.Serialization;

namespace OTA_HotelRoomListRS
{
    /// <summary>
    /// Items receives the response's children in document order, each typed by its element name. A
    /// reply can hold Errors or Warnings beside, or instead of, HotelRoomLists, so callers test
    /// every item's type.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelRoomListRS
    {
        [XmlElement("Success", typeof(SuccessType))]
        [XmlElement("Warnings", typeof(WarningsType))]
        [XmlElement("Errors", typeof(ErrorsType))]
        [XmlElement("HotelRoomLists", typeof(OTA_HotelRoomListRSHotelRoomLists))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SuccessType
    {
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class WarningsType
    {
        /// <summary>
        /// Each Warning element becomes one entry, and only its ShortText attribute is kept.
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

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ErrorsType
    {
        /// <summary>
        /// Error entries likewise keep just ShortText; every other attribute is skipped during
        /// deserialization.
        /// </summary>
        [XmlElement("Error")]
        public ErrorType[] Error;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ErrorType
    {
        [XmlAttribute]
        public string ShortText;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelRoomListRSHotelRoomLists
    {
        /// <summary>
        /// The data runs HotelRoomLists, then HotelRoomList, then a RoomStays wrapper with RoomStay
        /// children, and each RoomStay holds its room types and rates.
        /// </summary>
        [XmlElement("HotelRoomList")]
        public HotelRoomListType[] HotelRoomList;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class HotelRoomListType
    {
        [XmlArrayItem("RoomStay", IsNullable = false)]
        public RoomStayType[] RoomStays;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomStayType
    {
        /// <summary>
        /// RoomTypes is an array-item wrapper, while RoomRates below is a class holding a repeated
        /// RoomRate; both read the same shape of XML, a wrapper with repeated children.
        /// </summary>
        [XmlArrayItem("RoomType", IsNullable = false)]
        public RoomTypeType[] RoomTypes;
        public RoomStayTypeRoomRates RoomRates;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomTypeType
    {
        public RoomTypeTypeRoomDescription RoomDescription;
        [XmlAttribute]
        public string RoomTypeCode;
        [XmlAttribute]
        public string RoomID;
        /// <summary>
        /// IsRoom has no Specified flag, so a RoomType without the attribute reads as false and
        /// cannot be told apart from an explicit false.
        /// </summary>
        [XmlAttribute]
        public bool IsRoom;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomTypeTypeRoomDescription
    {
        [XmlAttribute]
        public string Name;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomStayTypeRoomRates
    {
        [XmlElement("RoomRate")]
        public RoomStayTypeRoomRatesRoomRate[] RoomRate;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomStayTypeRoomRatesRoomRate
    {
        /// <summary>
        /// RatePlanID and RatePlanName stay strings, so any code format the channel uses passes
        /// through unchanged.
        /// </summary>
        [XmlAttribute]
        public string RatePlanID;
        [XmlAttribute]
        public string RatePlanName;
    }
}
