// XmlSerializer classes of the OTA message OTA_ReadRQ (read rate plans, conditions and reservations from
// the hub), written with only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTA_ReadRQ
{
    /// <summary>
    /// Read request to the hub: each HotelReadRequest names a hotel by HotelCode and can limit the
    /// read by a reservation time span.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_ReadRQ
    {
        /// <summary>
        /// POS becomes a POS element with one Source child per entry; a null array leaves it out.
        /// </summary>
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;
        public OTA_ReadRQReadRequests ReadRequests;
        /// <summary>
        /// TimeStamp and Target are written only with their Specified flags true; Version is always
        /// written.
        /// </summary>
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
        [XmlAttribute]
        public string ID_Context;
        [XmlAttribute]
        public string MessagePassword;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_ReadRQReadRequests
    {
        /// <summary>
        /// The array is typed object, but the single XmlElement mapping accepts only
        /// OTA_ReadRQReadRequestsHotelReadRequest entries, each written as one HotelReadRequest
        /// element; any other type makes Serialize throw InvalidOperationException.
        /// </summary>
        [XmlElement("HotelReadRequest", typeof(OTA_ReadRQReadRequestsHotelReadRequest))]
        public object[] Items;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_ReadRQReadRequestsHotelReadRequest
    {
        /// <summary>
        /// Verification is optional; null leaves it out, and the request then has no time span.
        /// </summary>
        public VerificationType Verification;
        [XmlAttribute]
        public string HotelCode;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class VerificationType
    {
        public VerificationTypeReservationTimeSpan ReservationTimeSpan;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class VerificationTypeReservationTimeSpan
    {
        /// <summary>
        /// Start and End bound the ReservationTimeSpan and are written verbatim, so date formatting
        /// is left to the caller.
        /// </summary>
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
    }
}
