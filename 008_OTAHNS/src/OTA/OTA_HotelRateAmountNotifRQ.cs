// XmlSerializer classes of the OTA message OTA_HotelRateAmountNotifRQ (prices per rate plan and number of
// guests), written with only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTA_HotelRateAmountNotifRQ
{
    /// <summary>
    /// Root of the price push: POS carries the sender, and RateAmountMessages carries the hotel
    /// code plus one message per room and rate plan.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelRateAmountNotifRQ
    {
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;
        public OTA_HotelRateAmountNotifRQRateAmountMessages RateAmountMessages;
        [XmlAttribute]
        public DateTime TimeStamp;
        [XmlIgnore]
        public bool TimeStampSpecified;
        /// <summary>
        /// Target reaches the XML only when TargetSpecified is also set to true.
        /// </summary>
        [XmlAttribute]
        public OTA_HotelRateAmountNotifRQTarget Target;
        [XmlIgnore]
        public bool TargetSpecified;
        /// <summary>
        /// Always written, as 0 when unassigned, since Version has no Specified flag.
        /// </summary>
        [XmlAttribute]
        public decimal Version;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_HotelRateAmountNotifRQTarget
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

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelRateAmountNotifRQRateAmountMessages
    {
        /// <summary>
        /// Each RateAmountMessage pairs one StatusApplicationControl, which picks the room and rate
        /// plan, with the Rates that apply to it; messages are written in array order.
        /// </summary>
        [XmlElement("RateAmountMessage")]
        public RateAmountMessageType[] RateAmountMessage;
        [XmlAttribute]
        public string HotelCode;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RateAmountMessageType
    {
        public StatusApplicationControlType StatusApplicationControl;
        [XmlArrayItem("Rate", IsNullable = false)]
        public RateAmountMessageTypeRate[] Rates;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class StatusApplicationControlType
    {
        [XmlAttribute]
        public string InvCode;
        [XmlAttribute]
        public string RatePlanCode;
        /// <summary>
        /// RatePlanCodeType is an enum without a Specified flag, so it is always written. Left
        /// unassigned it holds BAR, the first member with value 0; CODE has to be set explicitly.
        /// </summary>
        [XmlAttribute]
        public StatusApplicationControlTypeRatePlanCodeType RatePlanCodeType;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum StatusApplicationControlTypeRatePlanCodeType
    {
        /// <summary>
        /// The member names are written literally as the attribute value, so renaming BAR or CODE
        /// changes what the channel receives.
        /// </summary>
        BAR,
        CODE,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RateAmountMessageTypeRate
    {
        /// <summary>
        /// Written as a BaseByGuestAmts wrapper with one BaseByGuestAmt child per entry, giving one
        /// price per guest count or age band for the Start to End range of this Rate.
        /// </summary>
        [XmlArrayItem("BaseByGuestAmt", IsNullable = false)]
        public RateUploadTypeBaseByGuestAmt[] BaseByGuestAmts;
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RateUploadTypeBaseByGuestAmt
    {
        /// <summary>
        /// Guest count and age bounds are strings passed through unchanged; any left null are
        /// simply omitted from the element.
        /// </summary>
        [XmlAttribute]
        public string NumberOfGuests;
        [XmlAttribute]
        public string AgeQualifyingCode;
        [XmlAttribute]
        public string MinAge;
        [XmlAttribute]
        public string MaxAge;
        /// <summary>
        /// The amount is sent only if AmountAfterTaxSpecified is set to true. Otherwise the
        /// BaseByGuestAmt goes out without a price even though AmountAfterTax holds one.
        /// </summary>
        [XmlAttribute]
        public decimal AmountAfterTax;
        [XmlIgnore]
        public bool AmountAfterTaxSpecified;
    }
}
