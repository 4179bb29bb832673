// XmlSerializer classes of the OTA message OTA_HotelInvCountNotifRQ (rooms free per day), written with
// only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTA_HotelInvCountNotifRQ
{
    /// <summary>
    /// Root of the availability push: POS carries the sender, and Inventories nests one Inventory
    /// entry per StatusApplicationControl range, each with its own counts.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelInvCountNotifRQ
    {
        /// <summary>
        /// Becomes a POS wrapper with one Source child per entry; null entries are skipped rather
        /// than written as nil elements.
        /// </summary>
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;
        public InvCountType Inventories;
        [XmlAttribute]
        public DateTime TimeStamp;
        /// <summary>
        /// The TimeStamp attribute is sent only when this flag is true.
        /// </summary>
        [XmlIgnore]
        public bool TimeStampSpecified;
        [XmlAttribute]
        public OTA_HotelInvCountNotifRQTarget Target;
        [XmlIgnore]
        public bool TargetSpecified;
        /// <summary>
        /// Version is always written because it has no Specified flag; unset, it is 0.
        /// </summary>
        [XmlAttribute]
        public decimal Version;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_HotelInvCountNotifRQTarget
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

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class InvCountType
    {
        /// <summary>
        /// Each array entry is written as its own Inventory element directly inside Inventories, in
        /// array order.
        /// </summary>
        [XmlElement("Inventory")]
        public BaseInvCountType[] Inventory;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BaseInvCountType
    {
        public StatusApplicationControlType StatusApplicationControl;
        /// <summary>
        /// Written as an InvCounts wrapper holding one InvCount child per entry.
        /// </summary>
        [XmlArrayItem("InvCount", IsNullable = false)]
        public BaseInvCountTypeInvCount[] InvCounts;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class StatusApplicationControlType
    {
        /// <summary>
        /// Start and End are plain strings written as given, so the caller alone decides the date
        /// format the channel receives.
        /// </summary>
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
        /// <summary>
        /// A null InvCode is left out of the element, because XmlSerializer writes no attribute for
        /// a null string.
        /// </summary>
        [XmlAttribute]
        public string InvCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BaseInvCountTypeInvCount
    {
        /// <summary>
        /// Count is a string, so no numeric check happens here: any text is sent unchanged.
        /// </summary>
        [XmlAttribute]
        public string Count;
    }
}
