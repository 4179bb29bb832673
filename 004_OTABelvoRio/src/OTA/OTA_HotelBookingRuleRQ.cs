// XmlSerializer classes of the OTA message OTA_HotelBookingRuleRQ (read the open/closed days of one rate,
// form Buchungsraten), written with only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTA_HotelBookingRuleRQ
{
    /// <summary>
    /// Read request for one rate: a single RuleMessage holding a single StatusApplication, where
    /// the notification carries an array of rule messages.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelBookingRuleRQ
    {
        /// <summary>
        /// This namespace has its own SourceType, so POS objects built for another message's
        /// classes cannot be placed here.
        /// </summary>
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;
        public OTA_HotelBookingRuleRQRuleMessage RuleMessage;
        /// <summary>
        /// TimeStamp appears only with TimeStampSpecified set to true, whereas Version, having no
        /// such flag, is always written.
        /// </summary>
        [XmlAttribute]
        public DateTime TimeStamp;
        [XmlIgnore]
        public bool TimeStampSpecified;
        /// <summary>
        /// Written only when TargetSpecified is true; otherwise the root element has no Target
        /// attribute.
        /// </summary>
        [XmlAttribute]
        public OTA_HotelBookingRuleRQTarget Target;
        [XmlIgnore]
        public bool TargetSpecified;
        [XmlAttribute]
        public decimal Version;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_HotelBookingRuleRQTarget
    {
        Production,
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SourceType
    {
        public SourceTypeRequestorID RequestorID;
        [XmlAttribute]
        public string AgentDutyCode;
        [XmlAttribute]
        public string ERSP_UserID;
        [XmlAttribute]
        public string TerminalID;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SourceTypeRequestorID
    {
        /// <summary>
        /// ID_Context and MessagePassword become attributes of RequestorID inside each Source; a
        /// null value leaves its attribute out.
        /// </summary>
        [XmlAttribute]
        public string ID_Context;
        [XmlAttribute]
        public string MessagePassword;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelBookingRuleRQRuleMessage
    {
        public OTA_HotelBookingRuleRQRuleMessageStatusApplication StatusApplication;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelBookingRuleRQRuleMessageStatusApplication
    {
        /// <summary>
        /// Both codes are written verbatim and left out entirely when null.
        /// </summary>
        [XmlAttribute]
        public string InvCode;
        [XmlAttribute]
        public string RatePlanCode;
    }
}
