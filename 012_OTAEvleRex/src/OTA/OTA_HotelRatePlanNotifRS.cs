// XmlSerializer classes of the OTA message OTA_HotelRatePlanNotifRS (answer to a price upload), written with
// only the members this library reads.
using System;
using System.Xml.Serialization;

namespace OTA_HotelRatePlanNotifRS
{
    [XmlType(AnonymousType = true, Namespace = "http://www.opentravel.org/OTA/2003/05")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2003/05", IsNullable = false)]
    public class OTA_HotelRatePlanNotifRS
    {
        [XmlElement("Success", typeof(SuccessType))]
        [XmlElement("Errors", typeof(ErrorsType))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class SuccessType
    {
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2003/05")]
    public class ErrorsType
    {
    }
}
