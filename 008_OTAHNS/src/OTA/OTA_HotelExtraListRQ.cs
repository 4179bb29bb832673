// XmlSerializer classes of the channel's message OTA_HotelExtraListRQ (read the bookable extras),
// written with only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTA_HotelExtraListRQ
{
    /// <summary>
    /// Root of the request to read the bookable extras: apart from its root attributes it carries
    /// only the POS block, so every value that identifies the sender and hotel travels in the
    /// SourceType entries.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelExtraListRQ
    {
        /// <summary>
        /// XmlSerializer writes this as a POS wrapper element with one Source child per array
        /// entry; a null array writes no POS element at all.
        /// </summary>
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;

        [XmlAttribute]
        public DateTime TimeStamp;
        /// <summary>
        /// TimeStamp is written only while this flag is true; left false, the attribute is dropped
        /// even when TimeStamp holds a value.
        /// </summary>
        [XmlIgnore]
        public bool TimeStampSpecified;
        [XmlAttribute]
        public OTA_HotelExtraListRQTarget Target;
        [XmlIgnore]
        public bool TargetSpecified;
        /// <summary>
        /// Version has no Specified flag, so it is always written, as 0 when never assigned.
        /// </summary>
        [XmlAttribute]
        public decimal Version;
    }

    /// <summary>
    /// XmlSerializer writes the member name literally, so Target appears as Production; renaming
    /// the member changes the XML.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_HotelExtraListRQTarget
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
}
