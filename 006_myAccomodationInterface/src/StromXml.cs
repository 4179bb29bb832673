/*
 * Imports meter readings from XML files as consumption values for one configured additional
 * service. ReadXMLFiles takes the service from the first article id above 0, checked in the order
 * V, R, X. It then reads each *.xml file in the import directory whose last write time is newer
 * than the last stored entry for the key taken from its file name, and saves the file's records.
 * Errors for a single file or for the whole scan go to writeLog, which shows them in the worker
 * form and appends them to a log file named after the export file.
 */
using System;
using System.IO;
using myAccomodation;
using System.Windows.Forms;

namespace myAccomodationInterface
{
    public class StromXmlWorker
    {
        /// <summary>
        /// This connection is the worker's own, built in the constructor; the finalizer closes it.
        /// </summary>
        private database m_db;
        private XmlKonfig m_konfig;
        private WorkerForm m_f;

        public StromXmlWorker(database db, XmlKonfig k, WorkerForm m)
        {
            // A new database object is built from the caller's connection string, so closing it
            // here leaves the caller's connection untouched.
            m_db = new database(db.getConnectionString());
            m_konfig = k;
            m_f = m;
        }

        ~StromXmlWorker()
        {
            if (m_db != null)
                m_db.Close();
        }

        /**
         * @fn public bool ReadXMLFiles()
         * @brief Liest die XML Files aus dem Importverzeichnis ein, die seit dem letzten Eintrag
         * 		  geändert wurden, und speichert deren Messwerte als Zusatzleistungsverbrauch.
         */
        public bool ReadXMLFiles()
        {
            bool rc = false;
            ZusatzleistungVerbrauchBean verbrauchbean = new ZusatzleistungVerbrauchBean(m_db);
            ZusatzleistungVerbrauchStruct verbrauch = null;
            ZusatzleistungenBean zusatzbean = new ZusatzleistungenBean(m_db);
            ZusatzleistungenStruct zusatzleistung = null;


            // The first id above 0 wins. For example, with V = 0 and R = 7, article 7 is used and
            // X is never looked at.
            if(m_konfig.einst.umsatzartikelidv > 0)
                zusatzleistung = zusatzbean.getZusatzleistung(m_konfig.einst.umsatzartikelidv);
            else if(m_konfig.einst.umsatzartikelidr > 0)
                zusatzleistung = zusatzbean.getZusatzleistung(m_konfig.einst.umsatzartikelidr);
            else if(m_konfig.einst.umsatzartikelidx > 0)
                zusatzleistung = zusatzbean.getZusatzleistung(m_konfig.einst.umsatzartikelidx);

            if(zusatzleistung != null)
            {
                try
                {
                    // importdatei is used as a directory here. If it is missing, the exception
                    // goes to the outer catch and nothing is read.
                    foreach(string filePath in Directory.GetFiles(m_konfig.einst.importdatei, "*.xml"))
                    {
                        FileInfo fileInfo = new FileInfo(filePath);
                        // The key is the file name without "E-" and ".xml", so "E-4711.xml" looks
                        // up "4711".
                        DateTime d1 = verbrauchbean.getLastEntry(fileInfo.Name.Replace("E-", "").Replace(".xml", ""));
                        DateTime d2 = fileInfo.LastWriteTime;

                        // The file is read only when its last stored entry is earlier than the
                        // file's write time.
                        if(d1.CompareTo(d2) < 0)		// neues File!
                        {
                            FIAVisLogExport deserialized = new FIAVisLogExport();

                            try
                            {
                                StreamReader reader = new System.IO.StreamReader(filePath);
                                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(deserialized.GetType());
                                deserialized = (FIAVisLogExport)serializer.Deserialize(reader);
                                reader.Close();

                                // datensätze der XML datei in die DB schreiben
                                verbrauch = new ZusatzleistungVerbrauchStruct();
                                verbrauch.ZaehlerNr = deserialized.name;
                                verbrauch.ZusatzleistungId = zusatzleistung.Id;
                                verbrauch.Lastchange = DateTime.Now;
                                verbrauch.Status = 0;

                                // One struct is filled and saved for every record. Its previous
                                // values are used to spot a repeated record.
                                foreach(var item in deserialized.record)
                                {
                                    // letzten Wert ignorieren, falls es sich nicht geändert hat
                                    if(verbrauch.Wert.Equals(Double.Parse(item.value)))
                                    {
                                        if(verbrauch.Messzeitpunkt.Equals(DateTime.Parse(item.date + " " + item.time)))
                                            continue;
                                    }

                                    verbrauch.Wert = Double.Parse(item.value);
                                    verbrauch.Messzeitpunkt = DateTime.Parse(item.date + " " + item.time);
                                    verbrauchbean.save(verbrauch);
                                }
                            }
                            catch(Exception e1)
                            {
                                // A failing file is logged and the loop goes on with the next
                                // file.
                                writeLog(e1.ToString(), "FEHLER", 1);
                            }
                        }
                    }
                }
                catch(Exception e3)
                {
                    writeLog(e3.ToString(), "FEHLER", 1);
                }
            }
            else
                writeLog("Keine Zusatzleistung konfiguriert!", "FEHLER", 1);

            return rc;
        }

        private void writeLog(string sEvent, string sLevel, int dImageIdx)
        {
            // The log goes next to the export file, for example "out.txt.log", as lines of
            // date;time;event;level.
            string logFileName = m_konfig.einst.exportdatei + ".log";
            StreamWriter file = null;

            try
            {
                m_f.insertInList(sEvent, sLevel, dImageIdx);
                file = new StreamWriter(logFileName, true, System.Text.Encoding.Default);
                file.WriteLine(String.Format("{0};{1};{2};{3}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), sEvent, sLevel));
            }
            catch(Exception e)
            {
                // Logging failures cannot be logged again, so they are shown in a message box.
                MessageBox.Show(e.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                if(file != null)
                    file.Close();
            }
        }
    }

    /// <summary>
    /// A plain holder of three id strings, each starting empty. DetailStruct carries one as its
    /// UID.
    /// </summary>
    public class UIDStruct
    {
        public string id1 = "";
        public string id2 = "";
        public string id3 = "";
    }
}
