// XmlSerializer classes of the OTA message OTA_ReadRQ (read the hotel's reservations) in the schema release
// this channel uses, written with only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTADorderel.OTA_ReadRQ
{
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_ReadRQ
    {
        public OTA_ReadRQReadRequests ReadRequests;
        [XmlAttribute]
        public string EchoToken;
        [XmlAttribute]
        public DateTime TimeStamp;
        [XmlIgnore]
        public bool TimeStampSpecified;
        [XmlAttribute]
        public OTA_ReadRQTarget Target;
        /// <summary>
        /// Target is written only when TargetSpecified is true; TimeStamp likewise depends on its
        /// own flag.
        /// </summary>
        [XmlIgnore]
        public bool TargetSpecified;
        [XmlAttribute]
        public decimal Version;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_ReadRQTarget
    {
        [XmlEnum("1")]
        Item1,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_ReadRQReadRequests
    {
        /// <summary>
        /// Items is typed object[], but the XmlElement mapping accepts only
        /// OTA_ReadRQReadRequestsHotelReadRequest and writes each one as a HotelReadRequest
        /// element. Any other type placed in the array makes serialization throw.
        /// </summary>
        [XmlElement("HotelReadRequest", typeof(OTA_ReadRQReadRequestsHotelReadRequest))]
        public object[] Items;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_ReadRQReadRequestsHotelReadRequest
    {
        /// <summary>
        /// The hotel whose reservations are read.
        /// </summary>
        [XmlAttribute]
        public string HotelCode;
    }
}
