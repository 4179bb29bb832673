/*
 * Loads database settings from an XML file into an Einstellungen object, which is kept in einst
 * for callers to read. The constructor joins folder and file name and deserializes the file when
 * it exists. Otherwise einst holds a default Einstellungen with null strings, false flags and a
 * zero id.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.Serialization;


namespace myAccomodationConfigWrite
{
    public class XmlSetting
    {
        public String sUserDir;
        public XmlDocument doc;
        public XmlNode myRoot;
        public Einstellungen einst;
      
        
        public String sSettingFile = "";

        public XmlSetting(String sPath, string sSettFile)
        {
            doc = new XmlDocument();
            
            sUserDir = sPath;
            sSettingFile = sSettFile;
       

            // Path and file name are joined with Path.Combine, so sPath may omit the trailing separator.
            if (File.Exists(Path.Combine(sUserDir, sSettingFile)))
            {
                // readXML assigns einst itself as well as returning it.
                einst = readXML();
            }
            else
            {
                einst = new Einstellungen();
            }
        }
        void init()
        {
            myRoot = doc.CreateElement("settings");
           

        }
       


        public Einstellungen readXML()
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(Einstellungen));
            // FileMode.Open throws if the file is gone after the existence check. That exception
            // is not caught here and reaches whoever constructed the XmlSetting.
            FileStream reader = new FileStream(Path.Combine(sUserDir, sSettingFile), FileMode.Open);
      
            if (reader != null)
            {
                einst = (Einstellungen)deserializer.Deserialize(reader);
                reader.Close();
            }

            if (einst == null)
            {
                einst = new Einstellungen();
            }
            
            return einst;

        }


    }

    /// <summary>
    /// XmlSerializer maps each field to a child element of the same name under an Einstellungen
    /// root element. Elements absent from the file leave their fields at default values.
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


    }

}
