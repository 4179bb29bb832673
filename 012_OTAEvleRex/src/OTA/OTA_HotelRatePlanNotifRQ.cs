// XmlSerializer classes of the OTA message OTA_HotelRatePlanNotifRQ (prices per room category), written
// with only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTA_HotelRatePlanNotifRQ
{
    /// <summary>
    /// Root element of the price upload, in the OTA 2003/05 namespace. TimeStamp and Target are
    /// written only with their Specified flags set, while Version is always written.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelRatePlanNotifRQ
    {
        /// <summary>
        /// POS becomes a POS wrapper with one Source child per entry. A null array leaves it out.
        /// </summary>
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;
        public OTA_HotelRatePlanNotifRQRatePlans RatePlans;
        [XmlAttribute]
        public DateTime TimeStamp;
        [XmlIgnore]
        public bool TimeStampSpecified;
        [XmlAttribute]
        public OTA_HotelRatePlanNotifRQTarget Target;
        [XmlIgnore]
        public bool TargetSpecified;
        [XmlAttribute]
        public decimal Version;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_HotelRatePlanNotifRQTarget
    {
        Production,
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SourceType
    {
        public SourceTypeRequestorID RequestorID;
        public SourceTypeBookingChannel BookingChannel;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SourceTypeRequestorID
    {
        public CompanyNameType CompanyName;
        [XmlAttribute]
        public string Instance;
        [XmlAttribute]
        public string ID_Context;
        [XmlAttribute]
        public string MessagePassword;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SourceTypeBookingChannel
    {
        [XmlAttribute]
        public string Type;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class CompanyNameType
    {
        [XmlAttribute]
        public string CompanyShortName;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_HotelRatePlanNotifRQRatePlans
    {
        /// <summary>
        /// Each RatePlan element is written directly inside RatePlans, one per HotelRatePlanType.
        /// </summary>
        [XmlElement("RatePlan")]
        public HotelRatePlanType[] RatePlan;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class HotelRatePlanType
    {
        /// <summary>
        /// Rates and SellableProducts each become a wrapper element around their Rate or
        /// SellableProduct children. A null array drops its wrapper.
        /// </summary>
        [XmlArrayItem("Rate", IsNullable = false)]
        public HotelRatePlanTypeRate[] Rates;
        [XmlArrayItem("SellableProduct", IsNullable = false)]
        public SellableProductsTypeSellableProduct[] SellableProducts;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class HotelRatePlanTypeRate
    {
        [XmlArrayItem("BaseByGuestAmt", IsNullable = false)]
        public RateUploadTypeBaseByGuestAmt[] BaseByGuestAmts;
        /// <summary>
        /// Start and End are strings, so the date text chosen by the caller passes through
        /// unchanged.
        /// </summary>
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RateUploadTypeBaseByGuestAmt
    {
        /// <summary>
        /// The guest count, age code and age limits are strings. Any of them left null is simply
        /// not written.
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
        /// The amount is written only while AmountAfterTaxSpecified is true. XmlSerializer formats
        /// a decimal culture-independently, with a dot as the separator, for example 89.50.
        /// </summary>
        [XmlAttribute]
        public decimal AmountAfterTax;
        [XmlIgnore]
        public bool AmountAfterTaxSpecified;
        [XmlAttribute]
        public string CurrencyCode;
        /// <summary>
        /// DecimalPlaces and CurrencyCode are plain strings. Nothing here ties them to the amount.
        /// </summary>
        [XmlAttribute]
        public string DecimalPlaces;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SellableProductsTypeSellableProduct
    {
        /// <summary>
        /// InvCode and InvType name the room category the rates apply to and are sent as given.
        /// </summary>
        [XmlAttribute]
        public string InvCode;
        [XmlAttribute]
        public string InvType;
    }
}
