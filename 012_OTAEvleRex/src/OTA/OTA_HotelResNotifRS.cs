// XmlSerializer classes of the OTA message OTA_HotelResNotifRS: the channel answers a reservation read with
// it, and the library confirms the reservations it took over with it. Only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTA_HotelResNotifRS
{
    /// <summary>
    /// Used both to read the channel's answer to a reservation read and to write the confirmation.
    /// Reading and writing therefore share the same Specified flags and Items rules.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelResNotifRS
    {
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;
        /// <summary>
        /// The element name decides the type of each entry: Success becomes SuccessType,
        /// HotelReservations becomes HotelReservationsType and Errors becomes ErrorsType. The
        /// entries keep document order, so callers test each entry's type. When writing, an entry
        /// of any other type makes serialization throw.
        /// </summary>
        [XmlElement("Success", typeof(SuccessType))]
        [XmlElement("HotelReservations", typeof(HotelReservationsType))]
        [XmlElement("Errors", typeof(ErrorsType))]
        public object[] Items;
        /// <summary>
        /// On reading, TimeStampSpecified is set true only if the attribute was present. On
        /// writing, it must be set for the time to go out.
        /// </summary>
        [XmlAttribute]
        public DateTime TimeStamp;
        [XmlIgnore]
        public bool TimeStampSpecified;
        [XmlAttribute]
        public OTA_HotelResNotifRSTarget Target;
        [XmlIgnore]
        public bool TargetSpecified;
        /// <summary>
        /// Version is always written. On reading, a missing attribute leaves it at 0.
        /// </summary>
        [XmlAttribute]
        public decimal Version;
    }

    /// <summary>
    /// Target accepts Test and Production. Any other Target text in an answer makes deserialization
    /// throw rather than being skipped.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public enum OTA_HotelResNotifRSTarget
    {
        Test,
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

    /// <summary>
    /// SuccessType has no members, so only the presence of the Success element is kept.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SuccessType
    {
    }

    /// <summary>
    /// ErrorsType has no members, so only the fact that Errors was present survives the read; error
    /// codes and texts are dropped.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ErrorsType
    {
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class HotelReservationsType
    {
        /// <summary>
        /// Each HotelReservation element becomes one entry, read directly from inside
        /// HotelReservations.
        /// </summary>
        [XmlElement("HotelReservation")]
        public HotelReservationType[] HotelReservation;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class HotelReservationType
    {
        /// <summary>
        /// RoomStays is a wrapper element with one RoomStay child per entry.
        /// </summary>
        [XmlArrayItem("RoomStay", IsNullable = false)]
        public RoomStaysTypeRoomStay[] RoomStays;
        public ResGlobalInfoType ResGlobalInfo;
        /// <summary>
        /// ResStatus is kept as raw text; callers compare the strings themselves.
        /// </summary>
        [XmlAttribute]
        public string ResStatus;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomStaysTypeRoomStay
    {
        /// <summary>
        /// RoomTypes is a wrapper of RoomType children. RoomID and NumberOfUnits stay strings.
        /// </summary>
        [XmlArrayItem("RoomType", IsNullable = false)]
        public RoomTypeType[] RoomTypes;
        public RoomStaysTypeRoomStayGuestCounts GuestCounts;
        public RoomStaysTypeRoomStayTimeSpan TimeSpan;
        public RoomStaysTypeRoomStayTotal Total;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomTypeType
    {
        [XmlAttribute]
        public string RoomID;
        [XmlAttribute]
        public string NumberOfUnits;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomStaysTypeRoomStayGuestCounts
    {
        /// <summary>
        /// Each GuestCount element is one entry. Age and Count are strings that callers parse.
        /// </summary>
        [XmlElement("GuestCount")]
        public RoomStaysTypeRoomStayGuestCountsGuestCount[] GuestCount;
        /// <summary>
        /// IsPerRoom is false both when the attribute says false and when it is missing. Only
        /// IsPerRoomSpecified tells the two apart.
        /// </summary>
        [XmlAttribute]
        public bool IsPerRoom;
        [XmlIgnore]
        public bool IsPerRoomSpecified;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomStaysTypeRoomStayGuestCountsGuestCount
    {
        [XmlAttribute]
        public string AgeQualifyingCode;
        [XmlAttribute]
        public string Age;
        [XmlAttribute]
        public string Count;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomStaysTypeRoomStayTimeSpan
    {
        /// <summary>
        /// The stay's Start and End stay as the channel's text and are not parsed here.
        /// </summary>
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class RoomStaysTypeRoomStayTotal
    {
        /// <summary>
        /// Each amount is 0 when absent. The matching Specified flag separates a missing amount
        /// from a real 0.
        /// </summary>
        [XmlAttribute]
        public decimal AmountBeforeTax;
        [XmlIgnore]
        public bool AmountBeforeTaxSpecified;
        [XmlAttribute]
        public decimal AmountAfterTax;
        [XmlIgnore]
        public bool AmountAfterTaxSpecified;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ResGlobalInfoType
    {
        /// <summary>
        /// HotelReservationIDs and Profiles are wrapper elements around their HotelReservationID
        /// and ProfileInfo children.
        /// </summary>
        [XmlArrayItem("HotelReservationID", IsNullable = false)]
        public HotelReservationIDsTypeHotelReservationID[] HotelReservationIDs;
        [XmlArrayItem("ProfileInfo", IsNullable = false)]
        public ProfilesTypeProfileInfo[] Profiles;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class HotelReservationIDsTypeHotelReservationID
    {
        [XmlAttribute]
        public string ResID_Type;
        [XmlAttribute]
        public string ResID_Value;
        /// <summary>
        /// ResID_Date and CancellationDate are parsed as XML dateTime values. Their Specified flags
        /// show whether each one was present.
        /// </summary>
        [XmlAttribute]
        public DateTime ResID_Date;
        [XmlIgnore]
        public bool ResID_DateSpecified;
        [XmlAttribute]
        public DateTime CancellationDate;
        [XmlIgnore]
        public bool CancellationDateSpecified;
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
        /// <summary>
        /// PersonName repeats directly inside Customer, one entry per element.
        /// </summary>
        [XmlElement("PersonName")]
        public PersonNameType[] PersonName;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class PersonNameType
    {
        /// <summary>
        /// Each GivenName element becomes its own array entry, so several given names stay
        /// separate. Surname is a single element's text.
        /// </summary>
        [XmlElement("GivenName")]
        public string[] GivenName;
        public string Surname;
    }
}
