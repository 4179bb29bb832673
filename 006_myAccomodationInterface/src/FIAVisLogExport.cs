using System.Xml.Serialization;

namespace myAccomodationInterface
{
    /// <summary>
    /// Inhalt einer Zählerdatei (E-&lt;Zähler&gt;.xml): Name des Zählers und seine Messwerte, Wert,
    /// Datum und Uhrzeit als Text in der Schreibweise der aktuellen Kultur.
    /// </summary>
    [XmlRoot("FIAVisLogExport")]
    public class FIAVisLogExport
    {
        [XmlElement("name")]
        public string name;
        [XmlElement("record")]
        public FIAVisLogExportRecord[] record = new FIAVisLogExportRecord[0];
    }

    public class FIAVisLogExportRecord
    {
        [XmlElement("value")]
        public string value;
        [XmlElement("date")]
        public string date;
        [XmlElement("time")]
        public string time;
    }
}
