using System;
using System.IO;
using System.Xml.Serialization;

namespace myAccomodationInterface
{
    /// <summary>
    /// Einstellungen einer Schnittstelle in der Datei sSettingFile (&lt;Bezeichnung&gt;.xml). Der
    /// Konstruktor liest nichts: einst hat die Vorgaben, bis readXML die Datei lädt.
    /// </summary>
    public class XmlKonfig
    {
        public Einstellungen einst;
        public String sSettingFile = "";

        public XmlKonfig(String sFile)
        {
            sSettingFile = sFile;
            einst = new Einstellungen();
        }

        /// <summary>
        /// Lädt die Datei, wenn es sie gibt; sonst bleiben die Vorgaben.
        /// </summary>
        public void readXML()
        {
            if (File.Exists(sSettingFile))
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(Einstellungen));
                using (FileStream reader = new FileStream(sSettingFile, FileMode.Open, FileAccess.Read))
                {
                    einst = (Einstellungen)deserializer.Deserialize(reader);
                }
            }
        }

        /// <summary>
        /// Schreibt die Einstellungen. Gibt einen leeren Text zurück, wenn gespeichert wurde, sonst
        /// die Fehlermeldung.
        /// </summary>
        public String saveXML()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Einstellungen));
                using (StreamWriter writer = new StreamWriter(sSettingFile, false))
                {
                    serializer.Serialize(writer, einst);
                }
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }

    /// <summary>
    /// Felder der Schnittstellen-Datei. pollingintervall in ms; kommulierung 0 = einzeln, 1 = pro
    /// Tag, 2 = pro Aufenthalt.
    /// </summary>
    public class Einstellungen
    {
        [XmlElement("mandantid")]
        public int mandantid;
        [XmlElement("schnittstelle")]
        public string schnittstelle = "";
        [XmlElement("schnittstelleid")]
        public int schnittstelleid;
        [XmlElement("bezeichnung")]
        public string bezeichnung = "";
        [XmlElement("standort")]
        public string standort = "";
        [XmlElement("importdatei")]
        public string importdatei = "";
        [XmlElement("exportdatei")]
        public string exportdatei = "";
        [XmlElement("pollingintervall")]
        public int pollingintervall = 60000;
        [XmlElement("port")]
        public int port;
        [XmlElement("umsatzartikelidv")]
        public int umsatzartikelidv;
        [XmlElement("umsatzartikelidr")]
        public int umsatzartikelidr;
        [XmlElement("umsatzartikelidx")]
        public int umsatzartikelidx;
        [XmlElement("kommulierung")]
        public int kommulierung = 1;
        [XmlElement("autostart")]
        public bool autostart;
        [XmlElement("log")]
        public bool log;
    }
}
