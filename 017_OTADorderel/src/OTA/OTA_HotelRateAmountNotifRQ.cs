// XmlSerializer classes of the OTA message OTA_HotelRateAmountNotifRQ (prices per room type and rate plan)
// in the schema release this channel uses, written with only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTADorderel.OTA_HotelRateAmountNotifRQ
{
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelRateAmountNotifRQ
    {
        public OTA_HotelRateAmountNotifRQRateAmountMessages RateAmountMessages;
        [XmlAttribute]
        public DateTime TimeStamp;
        /// <summary>
        /// TimeStamp and Target are written only when their Specified flags are true.
        /// </summary>
        [XmlIgnore]
        public bool TimeStampSpecified;
        [XmlAttribute]
        public OTA_HotelRateAmountNotifRQTarget Target;
        [XmlIgnore]
        public bool TargetSpecified;
        [XmlAttribute]
        public decimal Version;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_HotelRateAmountNotifRQTarget
    {
        [XmlEnum("1")]
        Item1,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelRateAmountNotifRQRateAmountMessages
    {
        /// <summary>
        /// Each RateAmountMessage element sits directly under RateAmountMessages, one per array
        /// entry.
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

    /// <summary>
    /// This class carries RatePlanCodeType, which has no Specified flag. It is therefore always
    /// written: an instance that never sets it sends the enum default Item0, which goes on the wire
    /// as "0".
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class StatusApplicationControlType
    {
        [XmlAttribute]
        public string RatePlanCode;
        [XmlAttribute]
        public StatusApplicationControlTypeRatePlanCodeType RatePlanCodeType;
        [XmlAttribute]
        public string InvTypeCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum StatusApplicationControlTypeRatePlanCodeType
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RateAmountMessageTypeRate
    {
        /// <summary>
        /// BaseByGuestAmts and AdditionalGuestAmounts each become a wrapper element with one child
        /// per entry, and null entries are skipped.
        /// </summary>
        [XmlArrayItem("BaseByGuestAmt", IsNullable = false)]
        public RateUploadTypeBaseByGuestAmt[] BaseByGuestAmts;
        [XmlArrayItem("AdditionalGuestAmount", IsNullable = false)]
        public RateUploadTypeAdditionalGuestAmount[] AdditionalGuestAmounts;
        /// <summary>
        /// Start and End of a rate are preformatted strings; the serializer does not check them as
        /// dates.
        /// </summary>
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RateUploadTypeBaseByGuestAmt
    {
        [XmlAttribute]
        public string NumberOfGuests;
        [XmlAttribute]
        public string AgeQualifyingCode;
        /// <summary>
        /// AmountAfterTax is written only when AmountAfterTaxSpecified is true. Setting the flag
        /// lets a price of 0 be sent; leaving it false drops the attribute whatever the decimal
        /// holds.
        /// </summary>
        [XmlAttribute]
        public decimal AmountAfterTax;
        [XmlIgnore]
        public bool AmountAfterTaxSpecified;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RateUploadTypeAdditionalGuestAmount
    {
        [XmlAttribute]
        public string AgeQualifyingCode;
        /// <summary>
        /// MinAge and MaxAge are strings, so the caller supplies the text and a null value omits
        /// the bound.
        /// </summary>
        [XmlAttribute]
        public string MinAge;
        [XmlAttribute]
        public string MaxAge;
        /// <summary>
        /// Amount follows the same rule as AmountAfterTax: it is written only when AmountSpecified
        /// is true.
        /// </summary>
        [XmlAttribute]
        public decimal Amount;
        [XmlIgnore]
        public bool AmountSpecified;
    }
}
