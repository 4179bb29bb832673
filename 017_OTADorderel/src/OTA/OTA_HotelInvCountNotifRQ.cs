// XmlSerializer classes of the OTA message OTA_HotelInvCountNotifRQ (rooms free per day) in the schema
// release this channel uses (code lists as numbers), written with only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTADorderel.OTA_HotelInvCountNotifRQ
{
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelInvCountNotifRQ
    {
        public InvCountType Inventories;
        [XmlAttribute]
        public DateTime TimeStamp;
        /// <summary>
        /// TimeStamp and Target are each emitted only while their flag is true. Unlike the booking
        /// rule message, this one can omit Target entirely.
        /// </summary>
        [XmlIgnore]
        public bool TimeStampSpecified;
        [XmlAttribute]
        public OTA_HotelInvCountNotifRQTarget Target;
        [XmlIgnore]
        public bool TargetSpecified;
        [XmlAttribute]
        public decimal Version;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_HotelInvCountNotifRQTarget
    {
        [XmlEnum("1")]
        Item1,
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class InvCountType
    {
        /// <summary>
        /// Each array entry is written as an Inventory element directly inside Inventories, with no
        /// extra wrapper.
        /// </summary>
        [XmlElement("Inventory")]
        public BaseInvCountType[] Inventory;
        [XmlAttribute]
        public string HotelCode;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BaseInvCountType
    {
        public StatusApplicationControlType StatusApplicationControl;
        /// <summary>
        /// Counts go inside one InvCounts wrapper, one InvCount element per entry. Null entries are
        /// skipped.
        /// </summary>
        [XmlArrayItem("InvCount", IsNullable = false)]
        public BaseInvCountTypeInvCount[] InvCounts;
    }

    /// <summary>
    /// This StatusApplicationControlType is a separate class from the one of the same name in the
    /// booking rule namespace, and it has no RatePlanCode.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class StatusApplicationControlType
    {
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
        [XmlAttribute]
        public string InvTypeCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BaseInvCountTypeInvCount
    {
        /// <summary>
        /// CountType and Count are text, so the caller converts numbers to strings. A null value
        /// omits that attribute.
        /// </summary>
        [XmlAttribute]
        public string CountType;
        [XmlAttribute]
        public string Count;
    }
}
