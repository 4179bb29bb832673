// XmlSerializer classes of the OTA message OTA_HotelInvCountNotifRQ (availability, prices, occupancy and
// arrival/departure conditions to the hub), written with only the members this library uses.
using System;
using System.Xml.Serialization;

namespace OTA_HotelInvCountNotifRQ
{
    /// <summary>
    /// Root of the inventory notification, serialized as the OTA_HotelInvCountNotifRQ element in
    /// the OpenTravel namespace; TimeStamp and Target are written only with their Specified flags
    /// set, Version always.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelInvCountNotifRQ
    {
        /// <summary>
        /// One POS element holding a Source child per entry; a null array omits POS.
        /// </summary>
        [XmlArrayItem("Source", IsNullable = false)]
        public SourceType[] POS;
        public InvCountType Inventories;
        [XmlAttribute]
        public DateTime TimeStamp;
        [XmlIgnore]
        public bool TimeStampSpecified;
        [XmlAttribute]
        public OTA_HotelInvCountNotifRQTarget Target;
        /// <summary>
        /// Leaving TargetSpecified false drops the Target attribute, even though Production is the
        /// only value.
        /// </summary>
        [XmlIgnore]
        public bool TargetSpecified;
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
        public string AgentDutyCode;
        [XmlAttribute]
        public string ERSP_UserID;
        [XmlAttribute]
        public string TerminalID;
    }

    /// <summary>
    /// Besides ID_Context and MessagePassword, this RequestorID also carries URL and Type; each of
    /// the four is written only when not null.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SourceTypeRequestorID
    {
        [XmlAttribute]
        public string URL;
        [XmlAttribute]
        public string Type;
        [XmlAttribute]
        public string ID_Context;
        [XmlAttribute]
        public string MessagePassword;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class InvCountType
    {
        /// <summary>
        /// Inventory elements sit directly inside Inventories, one per array entry, with no extra
        /// wrapper.
        /// </summary>
        [XmlElement("Inventory")]
        public BaseInvCountType[] Inventory;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BaseInvCountType
    {
        /// <summary>
        /// Each Inventory carries one StatusApplicationControl followed by up to five lists; each
        /// list is wrapped, e.g. InvCounts holds InvCount elements, and a null list is left out
        /// entirely.
        /// </summary>
        public StatusApplicationControlType StatusApplicationControl;
        [XmlArrayItem("InvCount", IsNullable = false)]
        public BaseInvCountTypeInvCount[] InvCounts;
        [XmlArrayItem("InvRate", IsNullable = false)]
        public BaseInvCountTypeInvRate[] InvRates;
        [XmlArrayItem("InvOccupancyCondition", IsNullable = false)]
        public BaseInvCountTypeInvOccupancyCondition[] InvOccupancyConditions;
        [XmlArrayItem("InvLengthOfStayCondition", IsNullable = false)]
        public BaseInvCountTypeInvLengthOfStayCondition[] InvLengthOfStayConditions;
        [XmlArrayItem("InvBookStartEndCondition", IsNullable = false)]
        public BaseInvCountTypeInvBookStartEndCondition[] InvBookStartEndConditions;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class StatusApplicationControlType
    {
        /// <summary>
        /// Start, End and InvCode are written as given; no date conversion happens here.
        /// </summary>
        [XmlAttribute]
        public string Start;
        [XmlAttribute]
        public string End;
        [XmlAttribute]
        public string InvCode;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BaseInvCountTypeInvCount
    {
        /// <summary>
        /// Count is a string, so the number goes out as the caller formatted it, e.g. "3" gives
        /// Count="3".
        /// </summary>
        [XmlAttribute]
        public string Count;
        [XmlAttribute]
        public string Name;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BaseInvCountTypeInvRate
    {
        [XmlAttribute]
        public string Name;
        /// <summary>
        /// Amount is written only when AmountSpecified is true, so a price of 0 also needs the
        /// flag; the double is formatted with invariant culture, e.g. 79.5 as "79.5".
        /// </summary>
        [XmlAttribute]
        public double Amount;
        [XmlIgnore]
        public bool AmountSpecified;
        /// <summary>
        /// The remaining rate attributes are plain strings, omitted when null and otherwise written
        /// unchanged.
        /// </summary>
        [XmlAttribute]
        public string Calc;
        [XmlAttribute]
        public string FactoryType;
        [XmlAttribute]
        public string FromCondition;
        [XmlAttribute]
        public string ToCondition;
        [XmlAttribute]
        public string Persons;
        [XmlAttribute]
        public string PriceType;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BaseInvCountTypeInvOccupancyCondition
    {
        [XmlAttribute]
        public string Name;
        /// <summary>
        /// All occupancy limits are strings; each null one is omitted, so only the limits that are
        /// set appear in the element.
        /// </summary>
        [XmlAttribute]
        public string DefaultOccupancy;
        [XmlAttribute]
        public string MinAdults;
        [XmlAttribute]
        public string MaxAdults;
        [XmlAttribute]
        public string MinChilds;
        [XmlAttribute]
        public string MaxChilds;
        [XmlAttribute]
        public string MinPersons;
        [XmlAttribute]
        public string MaxPersons;
        [XmlAttribute]
        public string MinFullPayers;
        [XmlAttribute]
        public string MaxAgeForChild;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BaseInvCountTypeInvLengthOfStayCondition
    {
        [XmlAttribute]
        public string Name;
        /// <summary>
        /// Written as given, e.g. "3" gives MinimumLengthOfStay="3".
        /// </summary>
        [XmlAttribute]
        public string MinimumLengthOfStay;
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class BaseInvCountTypeInvBookStartEndCondition
    {
        /// <summary>
        /// Each weekday has a start flag and an end flag, and each flag has its own Specified
        /// partner; a flag is written only when its partner is true.
        /// </summary>
        [XmlAttribute]
        public string Name;
        /// <summary>
        /// Example: BookStartMon false with BookStartMonSpecified true writes BookStartMon="false",
        /// while BookStartMonSpecified false writes no Monday start attribute whatever BookStartMon
        /// holds.
        /// </summary>
        [XmlAttribute]
        public bool BookStartMon;
        [XmlIgnore]
        public bool BookStartMonSpecified;
        [XmlAttribute]
        public bool BookEndMon;
        [XmlIgnore]
        public bool BookEndMonSpecified;
        [XmlAttribute]
        public bool BookStartTue;
        [XmlIgnore]
        public bool BookStartTueSpecified;
        [XmlAttribute]
        public bool BookEndTue;
        [XmlIgnore]
        public bool BookEndTueSpecified;
        [XmlAttribute]
        public bool BookStartWed;
        [XmlIgnore]
        public bool BookStartWedSpecified;
        [XmlAttribute]
        public bool BookEndWed;
        [XmlIgnore]
        public bool BookEndWedSpecified;
        [XmlAttribute]
        public bool BookStartThu;
        [XmlIgnore]
        public bool BookStartThuSpecified;
        [XmlAttribute]
        public bool BookEndThu;
        [XmlIgnore]
        public bool BookEndThuSpecified;
        [XmlAttribute]
        public bool BookStartFri;
        [XmlIgnore]
        public bool BookStartFriSpecified;
        [XmlAttribute]
        public bool BookEndFri;
        [XmlIgnore]
        public bool BookEndFriSpecified;
        [XmlAttribute]
        public bool BookStartSat;
        [XmlIgnore]
        public bool BookStartSatSpecified;
        [XmlAttribute]
        public bool BookEndSat;
        [XmlIgnore]
        public bool BookEndSatSpecified;
        [XmlAttribute]
        public bool BookStartSun;
        [XmlIgnore]
        public bool BookStartSunSpecified;
        [XmlAttribute]
        public bool BookEndSun;
        /// <summary>
        /// When reading, XmlSerializer sets each Specified flag to true only for attributes present
        /// in the XML.
        /// </summary>
        [XmlIgnore]
        public bool BookEndSunSpecified;
    }
}
