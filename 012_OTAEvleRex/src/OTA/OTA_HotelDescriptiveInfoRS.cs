// XmlSerializer classes of the OTA message OTA_HotelDescriptiveInfoRS (the house's room categories),
// written with only the members this library reads.
using System;
using System.Xml.Serialization;

namespace OTA_HotelDescriptiveInfoRS
{
    /// <summary>
    /// Target type for reading the answer. By default XmlSerializer passes over elements and
    /// attributes that have no member here, so extra content in the answer does not fail the read.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelDescriptiveInfoRS
    {
        /// <summary>
        /// The object array maps only the HotelDescriptiveContents element. Every entry it holds is
        /// of that type, and callers cast entries back to it.
        /// </summary>
        [XmlElement("HotelDescriptiveContents", typeof(OTA_HotelDescriptiveInfoRSHotelDescriptiveContents))]
        public object[] Items;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelDescriptiveInfoRSHotelDescriptiveContents
    {
        /// <summary>
        /// Each HotelDescriptiveContent element becomes one array entry, read directly from inside
        /// HotelDescriptiveContents.
        /// </summary>
        [XmlElement("HotelDescriptiveContent")]
        public OTA_HotelDescriptiveInfoRSHotelDescriptiveContentsHotelDescriptiveContent[] HotelDescriptiveContent;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelDescriptiveInfoRSHotelDescriptiveContentsHotelDescriptiveContent
    {
        public FacilityInfoType FacilityInfo;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class FacilityInfoType
    {
        public FacilityInfoTypeGuestRooms GuestRooms;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class FacilityInfoTypeGuestRooms
    {
        [XmlElement("GuestRoom")]
        public FacilityInfoTypeGuestRoomsGuestRoom[] GuestRoom;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class FacilityInfoTypeGuestRoomsGuestRoom
    {
        /// <summary>
        /// TypeRoom elements repeat directly inside GuestRoom, each becoming one entry.
        /// </summary>
        [XmlElement("TypeRoom")]
        public FacilityInfoTypeGuestRoomsGuestRoomTypeRoom[] TypeRoom;
        /// <summary>
        /// DescriptiveText is read as the element's text content.
        /// </summary>
        public string DescriptiveText;
        [XmlAttribute]
        public string ID;
        [XmlAttribute]
        public string RoomTypeName;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class FacilityInfoTypeGuestRoomsGuestRoomTypeRoom
    {
        /// <summary>
        /// Quantity and the codes are kept as raw strings. Any number in them has to be parsed by
        /// the caller.
        /// </summary>
        [XmlAttribute]
        public string Quantity;
        [XmlAttribute]
        public string RoomTypeCode;
        [XmlAttribute]
        public string RoomType;
    }
}
