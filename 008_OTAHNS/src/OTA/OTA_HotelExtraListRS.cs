// XmlSerializer classes of the channel's message OTA_HotelExtraListRS (the bookable extras), written with
// only the members this library reads.
using System;
using System.Xml.Serialization;

namespace OTA_HotelExtraListRS
{
    /// <summary>
    /// On deserialization Items receives the child elements in document order, each mapped by its
    /// element name to one of the four types below. Callers therefore find the extras by testing
    /// for an OTA_HotelExtraListRSExtraLists item, not by position.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelExtraListRS
    {
        [XmlElement("Success", typeof(SuccessType))]
        [XmlElement("Warnings", typeof(WarningsType))]
        [XmlElement("Errors", typeof(ErrorsType))]
        [XmlElement("ExtraLists", typeof(OTA_HotelExtraListRSExtraLists))]
        public object[] Items;
    }

    /// <summary>
    /// SuccessType maps no members, and XmlSerializer skips content it does not map, so a Success
    /// item only shows that the element was present.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SuccessType
    {
    }

    /// <summary>
    /// Warnings and Errors map no children either: only their presence in Items can be tested, not
    /// their text.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class WarningsType
    {
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ErrorsType
    {
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelExtraListRSExtraLists
    {
        /// <summary>
        /// The repeated Extra elements sit directly inside ExtraLists, with no wrapper of their
        /// own.
        /// </summary>
        [XmlElement("Extra")]
        public OTA_HotelExtraListRSExtraListsExtra[] Extra;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelExtraListRSExtraListsExtra
    {
        /// <summary>
        /// All four attributes stay strings; Price is not parsed here, so its number format is
        /// whatever the channel sends.
        /// </summary>
        [XmlAttribute]
        public string Id;
        [XmlAttribute]
        public string Title;
        [XmlAttribute]
        public string Price;
        [XmlAttribute]
        public string Type;
    }
}
