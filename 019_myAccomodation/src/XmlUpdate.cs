/*
 * Reads an update server's version file into a VersionUpdateConfig and records whether it named a
 * latest file. The constructor does all the work, so a missing or unparsable file throws there
 * instead of leaving bLoaded false.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace myAccomodation
{
    /// <summary>
    /// Liest die version.xml des Update-Servers; vuc.latest ist die neueste Programmdatei
    /// (z. B. "5.4.001.zip").
    /// </summary>
    public class XmlUpdate
    {
        public bool bLoaded = false;
        public VersionUpdateConfig vuc;

        public XmlUpdate(String sFile)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(VersionUpdateConfig));
            using (FileStream reader = new FileStream(sFile, FileMode.Open, FileAccess.Read))
            {
                vuc = (VersionUpdateConfig)deserializer.Deserialize(reader);
            }
            // A version root without a latest element leaves latest null, so bLoaded stays false.
            bLoaded = vuc != null && vuc.latest != null;
        }
    }

    [XmlRoot("version")]
    public class VersionUpdateConfig
    {
        [XmlElement("latest")]
        public string latest;
    }
}
