// XmlSerializer classes of the OTA message OTA_ResRetrieveRS (reservations read from the hub), written
// with only the members this library reads.
using System;
using System.Xml.Serialization;

namespace OTA_ResRetrieveRS
{
    /// <summary>
    /// Deserialize throws InvalidOperationException when the root element is not OTA_ResRetrieveRS
    /// in the OTA 2003/05 namespace. Child elements in any other namespace are skipped as unknown
    /// rather than failing.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_ResRetrieveRS
    {
        /// <summary>
        /// Each Success, Warnings, Errors or ReservationsList child becomes one entry of Items, in
        /// document order and typed by its element name, so readers find a part by testing each
        /// entry's type. For example, Warnings followed by ReservationsList yields a WarningsType
        /// at index 0 and an OTA_ResRetrieveRSReservationsList at index 1.
        /// </summary>
        [XmlElement("Success", typeof(SuccessType))]
        [XmlElement("Warnings", typeof(WarningsType))]
        [XmlElement("Errors", typeof(ErrorsType))]
        [XmlElement("ReservationsList", typeof(OTA_ResRetrieveRSReservationsList))]
        public object[] Items;
    }

    /// <summary>
    /// Carries no data; its presence as an entry in Items is the only information it gives.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SuccessType
    {
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class WarningsType
    {
        /// <summary>
        /// Each Warning child element becomes one array entry directly, with no further wrapper
        /// element between Warnings and Warning.
        /// </summary>
        [XmlElement("Warning")]
        public WarningType[] Warning;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class WarningType
    {
        [XmlAttribute]
        public string ShortText;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ErrorsType
    {
        [XmlElement("Error")]
        public ErrorType[] Error;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ErrorType
    {
        /// <summary>
        /// ShortText, Code and Status stay text, so no conversion error can come from them here,
        /// and a caller checking a code compares strings.
        /// </summary>
        [XmlAttribute]
        public string ShortText;
        [XmlAttribute]
        public string Code;
        [XmlAttribute]
        public string Status;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class OTA_ResRetrieveRSReservationsList
    {
        /// <summary>
        /// HotelReservation elements sit directly under ReservationsList, one array entry per
        /// element.
        /// </summary>
        [XmlElement("HotelReservation")]
        public HotelReservationType[] Items;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class HotelReservationType
    {
        /// <summary>
        /// XmlArrayItem makes RoomStays a wrapper element named after the field, whose RoomStay
        /// children fill the array. The same wrapper-plus-item pattern holds for Services,
        /// ResGuests and the other XmlArrayItem members below.
        /// </summary>
        [XmlArrayItem("RoomStay", IsNullable = false)]
        public RoomStaysTypeRoomStay[] RoomStays;
        [XmlArrayItem("Service", IsNullable = false)]
        public ServicesTypeService[] Services;
        [XmlArrayItem("ResGuest", IsNullable = false)]
        public ResGuestsTypeResGuest[] ResGuests;
        public HotelReservationTypeResGlobalInfo ResGlobalInfo;
        [XmlAttribute]
        public string ResStatus;
        /// <summary>
        /// Read as xs:dateTime; text that is not a valid date-time makes Deserialize throw instead
        /// of leaving the field unset.
        /// </summary>
        [XmlAttribute]
        public DateTime LastModifyDateTime;
        /// <summary>
        /// XmlSerializer sets this when the LastModifyDateTime attribute is present. When it is
        /// false, LastModifyDateTime holds DateTime.MinValue and is not a real timestamp.
        /// </summary>
        [XmlIgnore]
        public bool LastModifyDateTimeSpecified;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomStaysTypeRoomStay
    {
        [XmlArrayItem("RoomType", IsNullable = false)]
        public RoomTypeType[] RoomTypes;
        [XmlArrayItem("RoomRate", IsNullable = false)]
        public RoomRateType[] RoomRates;
        public RoomStaysTypeRoomStayGuestCounts GuestCounts;
        public RoomStaysTypeRoomStayTimeSpan TimeSpan;
        public RoomStaysTypeRoomStayBasicPropertyInfo BasicPropertyInfo;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomTypeType
    {
        [XmlAttribute]
        public string RoomTypeCode;
        /// <summary>
        /// Kept as text, like Age and Count in GuestCountTypeGuestCount, so a non-numeric value
        /// passes deserialization and has to be parsed by whoever reads it.
        /// </summary>
        [XmlAttribute]
        public string NumberOfUnits;
        /// <summary>
        /// Reads xs:boolean text (true, false, 1 or 0). Only IsRoomSpecified tells an absent
        /// attribute apart from an explicit false.
        /// </summary>
        [XmlAttribute]
        public bool IsRoom;
        [XmlIgnore]
        public bool IsRoomSpecified;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomRateType
    {
        public RoomRateTypeTotal Total;
        [XmlAttribute]
        public string RatePlanCode;
        [XmlAttribute]
        public string RatePlanCategory;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomRateTypeTotal
    {
        /// <summary>
        /// There is no Specified flag, so a missing AmountAfterTax reads as 0, the same as an
        /// explicit zero. The text is parsed in invariant format (e.g. "123.45"), and non-numeric
        /// text makes Deserialize throw.
        /// </summary>
        [XmlAttribute]
        public decimal AmountAfterTax;
        [XmlAttribute]
        public string CurrencyCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomStaysTypeRoomStayGuestCounts
    {
        [XmlElement("GuestCount")]
        public GuestCountTypeGuestCount[] GuestCount;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class GuestCountTypeGuestCount
    {
        [XmlAttribute]
        public string Age;
        [XmlAttribute]
        public string Count;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomStaysTypeRoomStayTimeSpan
    {
        /// <summary>
        /// Start and End stay raw text; no date conversion happens here, so the reader decides
        /// which format it accepts.
        /// </summary>
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomStaysTypeRoomStayBasicPropertyInfo
    {
        [XmlAttribute]
        public string HotelCode;
        [XmlAttribute]
        public string BrandCode;
        [XmlAttribute]
        public string BrandName;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ServicesTypeService
    {
        public ServicesTypeServiceServiceDetails ServiceDetails;
        [XmlAttribute]
        public string ServiceRPH;
        [XmlAttribute]
        public string ServiceInventoryCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ServicesTypeServiceServiceDetails
    {
        /// <summary>
        /// Each Fee element inside the Fees wrapper of ServiceDetails becomes one entry.
        /// </summary>
        [XmlArrayItem("Fee", IsNullable = false)]
        public Fee[] Fees;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class Fee
    {
        /// <summary>
        /// Like AmountAfterTax, a missing Amount reads as 0 and malformed text makes Deserialize
        /// throw.
        /// </summary>
        [XmlAttribute]
        public decimal Amount;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ResGuestsTypeResGuest
    {
        [XmlArrayItem("ProfileInfo", IsNullable = false)]
        public ProfilesTypeProfileInfo[] Profiles;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ProfilesTypeProfileInfo
    {
        public ProfileType Profile;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ProfileType
    {
        public CustomerType Customer;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class CustomerType
    {
        public PersonNameType PersonName;
        /// <summary>
        /// Email, Address and ContactPerson repeat directly under Customer without wrapper
        /// elements, one entry per occurrence.
        /// </summary>
        [XmlElement("Email")]
        public EmailType[] Email;
        [XmlElement("Address")]
        public AddressType[] Address;
        [XmlElement("ContactPerson")]
        public ContactPersonType[] ContactPerson;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class PersonNameType
    {
        /// <summary>
        /// Each GivenName element is a separate string, so a guest with two given names yields a
        /// two-entry array that the reader has to join itself.
        /// </summary>
        [XmlElement("GivenName")]
        public string[] GivenName;
        public string Surname;
        [XmlAttribute]
        public string NameType;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class EmailType
    {
        /// <summary>
        /// XmlText binds the element's character content, so &lt;Email&gt;x&lt;/Email&gt; gives
        /// Value "x". Attributes on Email are not mapped and are dropped.
        /// </summary>
        [XmlText]
        public string Value;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class AddressType
    {
        [XmlElement("AddressLine")]
        public string[] AddressLine;
        public string CityName;
        public string PostalCode;
        public CountryNameType CountryName;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class CountryNameType
    {
        [XmlAttribute]
        public string Code;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ContactPersonType
    {
        public PersonNameType PersonName;
        [XmlElement("CompanyName")]
        public CompanyNameType[] CompanyName;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class CompanyNameType
    {
        [XmlAttribute]
        public string CompanyShortName;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class HotelReservationTypeResGlobalInfo
    {
        [XmlArrayItem("Comment", IsNullable = false)]
        public CommentTypeComment[] Comments;
        [XmlArrayItem("HotelReservationID", IsNullable = false)]
        public HotelReservationIDsTypeHotelReservationID[] HotelReservationIDs;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class CommentTypeComment
    {
        /// <summary>
        /// Only Text children of a Comment are mapped, each one's content landing in
        /// FormattedTextTextType.Value.
        /// </summary>
        [XmlElement("Text")]
        public FormattedTextTextType[] Items;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class FormattedTextTextType
    {
        [XmlText]
        public string Value;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class HotelReservationIDsTypeHotelReservationID
    {
        [XmlAttribute]
        public string ResID_Value;
        [XmlAttribute]
        public string ResID_Source;
        [XmlAttribute]
        public string ResID_SourceContext;
        /// <summary>
        /// There is no Specified flag, so an absent ResID_Date leaves DateTime.MinValue, while
        /// malformed text makes Deserialize throw.
        /// </summary>
        [XmlAttribute]
        public DateTime ResID_Date;
    }
}
