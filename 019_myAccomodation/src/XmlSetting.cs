/*
 * Loads and saves an Einstellungen object as XML at sUserDir + sSettingFile. The constructor reads
 * the file if it exists and otherwise starts with defaults. The public einst field holds the
 * current settings: readXML replaces it with the file's contents, and saveXML writes it back,
 * overwriting the file.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace myAccomodation
{
    /// <summary>
    /// Lokale Einstellungsdatei des Arbeitsplatzes (myaccomodation.xml im Programmverzeichnis).
    /// myAccomodationConfigWrite liest dieselbe Datei.
    /// </summary>
    public class XmlSetting
    {
        public String sUserDir;
        public Einstellungen einst;
        public String sSettingFile = "";

        public XmlSetting(String sPath, string sSettFile)
        {
            // The two parts are joined with no separator, so sUserDir must end with one, e.g.
            // "C:\\Prog\\" + "myaccomodation.xml".
            sUserDir = sPath;
            sSettingFile = sSettFile;
            if (File.Exists(sUserDir + sSettingFile))
            {
                einst = readXML();
            }
            else
            {
                einst = new Einstellungen();
            }
        }

        public Einstellungen readXML()
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(Einstellungen));
            // FileMode.Open throws if the file is missing; the constructor checks that it exists
            // before calling readXML.
            FileStream reader = new FileStream(sUserDir + sSettingFile, FileMode.Open);

            if (reader != null)
            {
                // This overwrites einst, so any unsaved changes in the field are lost.
                einst = (Einstellungen)deserializer.Deserialize(reader);
                reader.Close();
            }

            if (einst == null)
            {
                einst = new Einstellungen();
            }

            return einst;

        }

        /// <summary>
        /// Schreibt die Einstellungen in die Datei. Gibt einen leeren Text zurück, wenn gespeichert
        /// wurde, sonst die Fehlermeldung.
        /// </summary>
        public String saveXML()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Einstellungen));
                // Passing false truncates the file instead of appending, so each save leaves
                // exactly one serialized object.
                using (StreamWriter writer = new StreamWriter(sUserDir + sSettingFile, false))
                {
                    serializer.Serialize(writer, einst);
                }
                // An empty string means success; the caller tells success from failure by
                // comparing against "".
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

    }

    /// <summary>
    /// Each public field becomes the XML element named in its attribute; an element missing from
    /// the file leaves that field at its default (null, false or 0).
    /// </summary>
    public class Einstellungen
    {
        [XmlElement("dbserver")]
        public string dbserver;
        [XmlElement("dbname")]
        public string dbname;
        [XmlElement("usewinlogon")]
        public bool usewinlogon;
        [XmlElement("dbuser")]
        public string dbuser;
        [XmlElement("dbpassword")]
        public string dbpassword;
        [XmlElement("workstationid")]
        public int workstationid;
        [XmlElement("data")]
        public string data;
        [XmlElement("betaUpdates")]
        public bool betaUpdates;
        [XmlElement("rechnungKomprimieren")]
        public bool rechnungKomprimieren;
        [XmlElement("buchbestKomprimieren")]
        public bool buchbestKomprimieren;
        [XmlElement("zugferd")]
        public bool zugferd;
        [XmlElement("baosip")]
        public string baosip;
        [XmlElement("dbsicherungspfad")]
        public string dbsicherungspfad;
        [XmlElement("dbsikcompression")]
        public bool dbsikcompression;

    }

}
