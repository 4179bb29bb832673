/*
 * Exchanges registration-form data with a remote service over HTTP. It reads place data, creates,
 * changes or cancels a form, runs a pre-check-in exchange, and downloads and prints the PDF
 * returned for a stored form. getOrtdaten, storeMS and cancelMS each load the tenant configuration
 * through OmsKonfigBean and rewrite bTestZugang from it. doRequest and doPreCheckInRequest read
 * that flag to choose between test and production base URLs, so the flag must be set before they
 * run. Requests are serializer objects turned into XML and patched by string replacement before
 * posting. Replies have namespace attributes added by addNS before they are deserialized.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Net;
using System.Security.Cryptography;

namespace myAccomodation
{
    /// <summary>
    /// Each instance is bound to one tenant id, one database handle, the main form and one
    /// pre-check-in token, all set by the constructor; only PdfVerzeichnis is shared across
    /// instances.
    /// </summary>
    public class MeldescheinWorker
    {
        /// <summary>
        /// Folder of the fetched registration-form PDFs: c:\tmp, on systems without drive letters
        /// /tmp.
        /// </summary>
        public static string PdfVerzeichnis = Path.DirectorySeparatorChar == '\\' ? @"c:\tmp" : "/tmp";

        /// <summary>
        /// testzugang only sets the starting value of bTestZugang. getOrtdaten, storeMS and
        /// cancelMS overwrite it from the configuration, while doPreCheckIn keeps it. token is sent
        /// as the bearer token only by doPreCheckInRequest.
        /// </summary>
        public MeldescheinWorker(int dMandantId, database db, MainForm f, bool testzugang = false, string token = "")
        {
            m_dMandantId = dMandantId;
            m_db = db;
            m_f = f;
            bTestZugang = testzugang;
            preCheckInToken = token;
        }

        /// <summary>
        /// Returns null when the tenant has no configuration. Network and deserialization errors
        /// are not caught here and reach the caller.
        /// </summary>
        public ortdaten getOrtdaten()
        {
            string sResponse = "";
            OmsKonfigStruct omsKonfig = new OmsKonfigBean(m_db).getKonfig(m_dMandantId);
            // With no configuration the flag becomes false, so a later doPreCheckIn call goes to
            // the production URL.
            bTestZugang = omsKonfig != null && omsKonfig.Testzugang == 1;
            if (omsKonfig != null)
            {
                // The format arguments are swapped: {1} is the base URL and {0} the place id.
                // OrtId 42 gives "<base>/ort/42".
                WebRequest req = WebRequest.Create(String.Format("{1}/ort/{0}", omsKonfig.OrtId, (bTestZugang ? Constants.OMS_TESTZUGANG_URL : Constants.OMS_ECHTZUGANG_URL)));
                req.Method = "GET";

                WebResponse resp = req.GetResponse();
                // The HTTP status text is only written to the console; a non-success status
                // already made GetResponse throw.
                Console.WriteLine(((HttpWebResponse)resp).StatusDescription);

                Stream dataStream = resp.GetResponseStream();
                StreamReader reader = new StreamReader(dataStream);
                sResponse = reader.ReadToEnd();

                reader.Close();
                dataStream.Close();
                resp.Close();

                // The reply arrives without namespaces, while the serializer expects the root
                // element in the service namespace and the listed children in the empty namespace.
                // Each Replace matches only the exact tag with no attributes, and it rewrites
                // every occurrence.
                sResponse = sResponse.Replace("<ortdaten>", "<ortdaten xmlns=\"http://evlerex.bayern/oms\">");
                sResponse = sResponse.Replace("<klassen>", "<klassen xmlns=\"\">");
                sResponse = sResponse.Replace("<anreisearten>", "<anreisearten xmlns=\"\">");
                sResponse = sResponse.Replace("<aufenthaltarten>", "<aufenthaltarten xmlns=\"\">");
                sResponse = sResponse.Replace("<aufmerksamarten>", "<aufmerksamarten xmlns=\"\">");
                sResponse = sResponse.Replace("<status>", "<status xmlns=\"\">");
                sResponse = sResponse.Replace("<ortsname>", "<ortsname xmlns=\"\">");
                sResponse = sResponse.Replace("<ortsnummer>", "<ortsnummer xmlns=\"\">");

                XmlSerializer serializer = new XmlSerializer(typeof(ortdaten));
                TextReader textReader = new StringReader(sResponse);
                return (ortdaten)serializer.Deserialize(textReader);
            }
            else
            {
                return null;
            }
        }

        public DateTime splitDatum(string sVal)
        {
            // Expects at least eight digits laid out as year (chars 0–3), month (4–5) and day
            // (6–7); extra characters are ignored. A shorter string throws
            // ArgumentOutOfRangeException, non-digits throw FormatException, and an impossible
            // month or day throws from the DateTime constructor.
            return new DateTime(int.Parse(sVal.Substring(0, 4)), int.Parse(sVal.Substring(4, 2)), int.Parse(sVal.Substring(6, 2)));
        }

        /// <summary>
        /// Builds a new-form or change-form request from ods, posts it, and optionally fetches and
        /// prints the returned PDF. A null ods returns an empty string; every other path returns a
        /// message starting with "store accepted:" or "store error:".
        /// </summary>
        public string storeMS(OmsDatenStruct ods, bool bPrintIt)
        {
            string msg = "";

            if (ods == null)
            {
                return msg;
            }

            // Without a configuration nothing is sent and the German error message at the end of
            // the method is returned.
            OmsKonfigStruct omsKonfig = new OmsKonfigBean(m_db).getKonfig(m_dMandantId);
            if (omsKonfig != null)
            {
                ArrayList printErrors = new ArrayList();
                // The offsets stay empty unless they are positive, and GetFile adds no query
                // parameter for an empty offset, so zero or negative values are never sent.
                string sXOffset = "";
                string sYOffset = "";
                string sPrinter = omsKonfig.Drucker;
                if (omsKonfig.XOffset > 0)
                {
                    sXOffset = String.Format("{0}", omsKonfig.XOffset);
                }
                if (omsKonfig.YOffset > 0)
                {
                    sYOffset = String.Format("{0}", omsKonfig.YOffset);
                }
                bTestZugang = omsKonfig.Testzugang == 1;
                msrq req = new msrq();
                // The test service is sent version "1.30" and production "1.0"; cancelMS always
                // sends "1.0".
                if (bTestZugang)
                {
                    req.version = "1.30";
                }
                else
                { 
                    req.version = "1.0";
                }
                req.hausid = omsKonfig.HausId;
                req.ortid = omsKonfig.OrtId;
                req.source = Constants.OMS_SOURCE;
                req.werbeemailerlaubt = ods.HEmailErlaubt;
                // A non-empty form number turns the request into a change of that form. long.Parse
                // is not guarded here, so a non-numeric or oversized number throws to the caller.
                if (ods.MsNr.Length > 0)
                {
                    req.action = "changeMS";
                    req.meldescheinnummer = long.Parse(ods.MsNr);
                }
                else
                {
                    req.action = "newMS";
                }
                req.sendemailegc = ods.SendElektrGastkartenEMail;
                req.sendemailegcSpecified = true;
                req.externereferenz = "0";
                req.subsource = "1";
                // size starts at 1 for the main guest and grows by one for each companion slot
                // B1–B5 whose birth date differs from Util.getMinDate() or whose class is
                // positive. Example: only B1 and B3 filled gives size 3. The filling code below
                // repeats the same five tests, so both places must stay in step or the array index
                // runs past the end.
                int size = 1;
                int sizeGruppe = 0;
                if (ods.MsArt.Equals(Constants.OMS_MSART_EINZEL))
                {
                    if (!ods.B1GebDatum.Equals(Util.getMinDate()) || ods.B1Klassifizierung > 0)
                    {
                        size++;
                    }
                    if (!ods.B2GebDatum.Equals(Util.getMinDate()) || ods.B2Klassifizierung > 0)
                    {
                        size++;
                    }
                    if (!ods.B3GebDatum.Equals(Util.getMinDate()) || ods.B3Klassifizierung > 0)
                    {
                        size++;
                    }
                    if (!ods.B4GebDatum.Equals(Util.getMinDate()) || ods.B4Klassifizierung > 0)
                    {
                        size++;
                    }
                    if (!ods.B5GebDatum.Equals(Util.getMinDate()) || ods.B5Klassifizierung > 0)
                    {
                        size++;
                    }
                }
                else if (ods.MsArt.Equals(Constants.OMS_MSART_GRUPPE))
                {
                    if (ods.GruppeKlassifizierung0 > 0)
                    {
                        sizeGruppe++;
                    }
                    if (ods.GruppeKlassifizierung1 > 0)
                    {
                        sizeGruppe++;
                    }
                    if (ods.GruppeKlassifizierung2 > 0)
                    {
                        sizeGruppe++;
                    }
                    if (ods.GruppeKlassifizierung3 > 0)
                    {
                        sizeGruppe++;
                    }
                    if (ods.GruppeKlassifizierung4 > 0)
                    {
                        sizeGruppe++;
                    }
                    if (ods.GruppeKlassifizierung5 > 0)
                    {
                        sizeGruppe++;
                    }
                    if (ods.GruppeKlassifizierung6 > 0)
                    {
                        sizeGruppe++;
                    }
                    if (ods.GruppeKlassifizierung7 > 0)
                    {
                        sizeGruppe++;
                    }
                    if (ods.GruppeKlassifizierung8 > 0)
                    {
                        sizeGruppe++;
                    }
                    if (ods.GruppeKlassifizierung9 > 0)
                    {
                        sizeGruppe++;
                    }
                }
                int gastSize = 0;
                // Index 0 is always the main guest; companions follow in the order of the slots
                // that pass the test.
                req.gaeste = new gast[size];
                LaenderBean lBean = new LaenderBean(m_db);
                AnredenBean aBean = new AnredenBean(m_db);
                req.gaeste[gastSize] = new gast();
                req.gaeste[gastSize].nachname = ods.HNachname;
                req.gaeste[gastSize].vorname = ods.HVorname;
                req.gaeste[gastSize].geburtsdatum = ods.HGebDatum.ToShortDateString();
                // Nationality and country are sent as the two-letter code from LaenderBean when
                // the id is positive, otherwise as an empty string.
                req.gaeste[gastSize].nationalitaet = (ods.HStaatsangehid > 0 ? lBean.getLand(ods.HStaatsangehid).Code2 : "");
                req.gaeste[gastSize].passnummer = ods.HPassnummer;
                // A positive salutation id looks up the text through AnredenBean; otherwise the
                // free-text salutation from ods is sent.
                req.gaeste[gastSize].anrede = (ods.HAnredeId > 0 ? aBean.getAnrede(ods.HAnredeId).Anrede : ods.HAnrede);
                req.gaeste[gastSize].strasse = ods.HStrasse;
                req.gaeste[gastSize].land = (ods.HLandid > 0 ? lBean.getLand(ods.HLandid).Code2 : "");
                req.gaeste[gastSize].plz = ods.HPlz;
                req.gaeste[gastSize].ort = ods.HOrt;
                req.gaeste[gastSize].email = ods.HEmail;
                req.autonummer = ods.KfzKennzeichen;
                // Company and travel-group fields are filled only for group forms.
                if (ods.MsArt.Equals(Constants.OMS_MSART_GRUPPE))
                {
                    req.firma1 = ods.Firma;
                    req.firma2 = ods.Reisegruppe;
                }
                // The literal index 0 is the same slot as gastSize at this point, the main guest;
                // only this guest gets an external reference, the guest id.
                req.gaeste[0].externereferenz = String.Format("{0}", ods.HGastId);
                // Arrival and departure are rebuilt at midnight, so any time of day in ods is
                // dropped.
                req.anreise = new DateTime(ods.Anreise.Year, ods.Anreise.Month, ods.Anreise.Day, 0, 0, 0);
                req.abreise = new DateTime(ods.Abreise.Year, ods.Abreise.Month, ods.Abreise.Day, 0, 0, 0);
                req.gaeste[gastSize].klasse = ods.HKlassifizierung;
                req.gaeste[gastSize].typ = 0;
                // These numeric codes are sent as their decimal text.
                req.aufmerksamdurch = String.Format("{0}", ods.AufmerksamDurch);
                req.anreiseart = String.Format("{0}", ods.Anreiseart);
                req.aufenthaltsgrund = String.Format("{0}", ods.Aufenthaltsart);
                if (ods.MsArt.Equals(Constants.OMS_MSART_EINZEL))
                {
                    if (!ods.B1GebDatum.Equals(Util.getMinDate()) || ods.B1Klassifizierung > 0)
                    {
                        // gastSize advances only for filled slots, so companions are packed
                        // without gaps: B1 empty and B2 filled puts B2 at index 1.
                        gastSize++;
                        req.gaeste[gastSize] = new gast();
                        req.gaeste[gastSize].nachname = ods.B1Nachname;
                        req.gaeste[gastSize].vorname = ods.B1Vorname;
                        req.gaeste[gastSize].geburtsdatum = ods.B1GebDatum.ToShortDateString();
                        req.gaeste[gastSize].nationalitaet = (ods.B1Staatsangehid > 0 ? lBean.getLand(ods.B1Staatsangehid).Code2 : "");
                        req.gaeste[gastSize].passnummer = ods.B1Passnummer;
                        req.gaeste[gastSize].anrede = (ods.B1AnredeId > 0 ? aBean.getAnrede(ods.B1AnredeId).Anrede : ods.B1Anrede);
                        req.gaeste[gastSize].klasse = ods.B1Klassifizierung;
                    }
                    if (!ods.B2GebDatum.Equals(Util.getMinDate()) || ods.B2Klassifizierung > 0)
                    {
                        // Slots B2–B5 carry only first name, birth date and class, unlike B1.
                        gastSize++;
                        req.gaeste[gastSize] = new gast();
                        req.gaeste[gastSize].vorname = ods.B2Vorname;
                        req.gaeste[gastSize].geburtsdatum = ods.B2GebDatum.ToShortDateString();
                        req.gaeste[gastSize].klasse = ods.B2Klassifizierung;
                    }
                    if (!ods.B3GebDatum.Equals(Util.getMinDate()) || ods.B3Klassifizierung > 0)
                    {
                        gastSize++;
                        req.gaeste[gastSize] = new gast();
                        req.gaeste[gastSize].vorname = ods.B3Vorname;
                        req.gaeste[gastSize].geburtsdatum = ods.B3GebDatum.ToShortDateString();
                        req.gaeste[gastSize].klasse = ods.B3Klassifizierung;
                    }
                    if (!ods.B4GebDatum.Equals(Util.getMinDate()) || ods.B4Klassifizierung > 0)
                    {
                        gastSize++;
                        req.gaeste[gastSize] = new gast();
                        req.gaeste[gastSize].vorname = ods.B4Vorname;
                        req.gaeste[gastSize].geburtsdatum = ods.B4GebDatum.ToShortDateString();
                        req.gaeste[gastSize].klasse = ods.B4Klassifizierung;
                    }
                    if (!ods.B5GebDatum.Equals(Util.getMinDate()) || ods.B5Klassifizierung > 0)
                    {
                        gastSize++;
                        req.gaeste[gastSize] = new gast();
                        req.gaeste[gastSize].vorname = ods.B5Vorname;
                        req.gaeste[gastSize].geburtsdatum = ods.B5GebDatum.ToShortDateString();
                        req.gaeste[gastSize].klasse = ods.B5Klassifizierung;
                    }
                }
                else if (ods.MsArt.Equals(Constants.OMS_MSART_GRUPPE))
                {
                    // Ten fixed slots, one per class field; the empty ones are dropped below, so
                    // a class set after an empty one does not run past the end.
                    req.gruppenklassen = new gruppenklasse[10];
                    if (ods.GruppeKlassifizierung0 > 0)
                    {
                        req.gruppenklassen[0] = new gruppenklasse();
                        req.gruppenklassen[0].anzahl = ods.GruppeKlassifizierungAnzahl0;
                        req.gruppenklassen[0].klasse = ods.GruppeKlassifizierung0;
                        req.gruppenklassen[0].typ = 0;
                    }
                    if (ods.GruppeKlassifizierung1 > 0)
                    {
                        req.gruppenklassen[1] = new gruppenklasse();
                        req.gruppenklassen[1].anzahl = ods.GruppeKlassifizierungAnzahl1;
                        req.gruppenklassen[1].klasse = ods.GruppeKlassifizierung1;
                        req.gruppenklassen[1].typ = 0;
                    }
                    if (ods.GruppeKlassifizierung2 > 0)
                    {
                        req.gruppenklassen[2] = new gruppenklasse();
                        req.gruppenklassen[2].anzahl = ods.GruppeKlassifizierungAnzahl2;
                        req.gruppenklassen[2].klasse = ods.GruppeKlassifizierung2;
                        req.gruppenklassen[2].typ = 0;
                    }
                    if (ods.GruppeKlassifizierung3 > 0)
                    {
                        req.gruppenklassen[3] = new gruppenklasse();
                        req.gruppenklassen[3].anzahl = ods.GruppeKlassifizierungAnzahl3;
                        req.gruppenklassen[3].klasse = ods.GruppeKlassifizierung3;
                        req.gruppenklassen[3].typ = 0;
                    }
                    if (ods.GruppeKlassifizierung4 > 0)
                    {
                        req.gruppenklassen[4] = new gruppenklasse();
                        req.gruppenklassen[4].anzahl = ods.GruppeKlassifizierungAnzahl4;
                        req.gruppenklassen[4].klasse = ods.GruppeKlassifizierung4;
                        req.gruppenklassen[4].typ = 0;
                    }
                    if (ods.GruppeKlassifizierung5 > 0)
                    {
                        req.gruppenklassen[5] = new gruppenklasse();
                        req.gruppenklassen[5].anzahl = ods.GruppeKlassifizierungAnzahl5;
                        req.gruppenklassen[5].klasse = ods.GruppeKlassifizierung5;
                        req.gruppenklassen[5].typ = 0;
                    }
                    if (ods.GruppeKlassifizierung6 > 0)
                    {
                        req.gruppenklassen[6] = new gruppenklasse();
                        req.gruppenklassen[6].anzahl = ods.GruppeKlassifizierungAnzahl6;
                        req.gruppenklassen[6].klasse = ods.GruppeKlassifizierung6;
                        req.gruppenklassen[6].typ = 0;
                    }
                    if (ods.GruppeKlassifizierung7 > 0)
                    {
                        req.gruppenklassen[7] = new gruppenklasse();
                        req.gruppenklassen[7].anzahl = ods.GruppeKlassifizierungAnzahl7;
                        req.gruppenklassen[7].klasse = ods.GruppeKlassifizierung7;
                        req.gruppenklassen[7].typ = 0;
                    }
                    if (ods.GruppeKlassifizierung8 > 0)
                    {
                        req.gruppenklassen[8] = new gruppenklasse();
                        req.gruppenklassen[8].anzahl = ods.GruppeKlassifizierungAnzahl8;
                        req.gruppenklassen[8].klasse = ods.GruppeKlassifizierung8;
                        req.gruppenklassen[8].typ = 0;
                    }
                    if (ods.GruppeKlassifizierung9 > 0)
                    {
                        req.gruppenklassen[9] = new gruppenklasse();
                        req.gruppenklassen[9].anzahl = ods.GruppeKlassifizierungAnzahl9;
                        req.gruppenklassen[9].klasse = ods.GruppeKlassifizierung9;
                        req.gruppenklassen[9].typ = 0;
                    }
                    // Drops the unset slots and keeps the order: classes 0 and 3 set gives a
                    // two-element array holding class 0 and then class 3.
                    req.gruppenklassen = Array.FindAll(req.gruppenklassen, k => k != null);
                }
                // The check value is encode over place id, house id and the two constants joined
                // without separators, so it depends on the current minute.
                req.hmc = encode(String.Format("{0}{1}{2}{3}", omsKonfig.OrtId, omsKonfig.HausId, Constants.OMS_REF, Constants.OMS_SOURCE));
                XmlSerializer serializer = new XmlSerializer(typeof(msrq));
                TextWriter textWriter = new StringWriter();
                serializer.Serialize(textWriter, req);
                string xmlData = textWriter.ToString();
                // Somehow it's necessary to remove the XML namespace from the output to be accepted by OMS/JANUS
                xmlData = xmlData.Replace(" xmlns=\"\"", ""); 
                // Serializing to a StringWriter writes "utf-16" into the XML declaration; it is
                // changed because doRequest sends the text as UTF-8 bytes. The replacement also
                // applies to that text anywhere else in the document.
                xmlData = xmlData.Replace("utf-16", "UTF-8"); 
                if (printErrors.Count == 0)
                {
                    string sException = "";
                    // doRequest returns null and fills sException on any failure, so the branches
                    // below check the result code, then the exception text, then the server
                    // message.
                    msrs response = doRequest(xmlData, ref sException);
                    // Result code 0 means the service accepted the form; the message then carries
                    // the form number the service returned.
                    if ((response != null) && (response.resultCode == 0))
                    {
                        msg = String.Format("store accepted: {0}", response.meldescheinnummer);

                        if (bPrintIt)
                        {
                            // The PDF URL is the PDF base, a slash, the id returned in the reply
                            // and "?noprint=1". Because a query string is already present, GetFile
                            // appends the offsets with "&".
                            string sPdfUrl = (bTestZugang ? Constants.OMS_TESTZUGANG_PDF : Constants.OMS_ECHTZUGANG_PDF) + "/" + response.pdf + "?noprint=1";
                            if (!Directory.Exists(PdfVerzeichnis))
                            {
                                Directory.CreateDirectory(PdfVerzeichnis);
                            }

                            // The local file is named after the PDF id, so storing the same form
                            // again targets the same path.
                            string sFileName = Path.Combine(PdfVerzeichnis, response.pdf + ".pdf");
                            bool bGotIt = GetFile(sPdfUrl, sFileName, sXOffset, sYOffset);
                            if (bGotIt)
                            {
                                // Printing is attempted only after a successful download; Print
                                // returns null when no reader is found or starting it fails, and
                                // then nothing is registered.
                                System.Diagnostics.Process proc = Print(sFileName, sPrinter);
                                if (proc != null)
                                {
                                    // The started process id and the configured PDF timeout are
                                    // handed to MainForm.addNewKill.
                                    m_f.addNewKill(proc.Id, omsKonfig.PdfTimeout);
                                }
                            }
                        }
                    }
                    else if (sException.Length > 0)
                    {
                        msg = "store error: " + sException;
                    }
                    else if (response != null)
                    {
                        msg = "store error: " + response.resultMessage;
                    }
                    else
                    {
                        msg = "store error: unknown Error";
                    }
                }
                else
                {
                    msg = "store error: ";
                    for (int i = 0; i < printErrors.Count; i++)
                    {
                        if (i > 0)
                        {
                            msg += ", ";
                        }
                        msg += printErrors[i].ToString();
                    }
                }
            }
            else
            {
                msg = "store error: HausNr im Mandanten nicht angelegt!";
            }
            return msg;
        }

        /// <summary>
        /// Finds a PDF reader through the App Paths registry keys, trying the first key and then
        /// the second, and starts it with the "/h /t" switches, the file and the printer. Returns
        /// the started process, or null when no reader is found or anything throws, since the outer
        /// catch ignores every exception.
        /// </summary>
        public static System.Diagnostics.Process Print(string file, string printer)
        {
            try
            {
                string acrobat = "";
                try
                {
                    // The key is opened twice, once to test and once to read its default value;
                    // any registry exception is ignored, so the lookup just falls through to the
                    // next key.
                    if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe") != null)
                    {
                        acrobat = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe").GetValue("").ToString();
                    }
                }
                catch (Exception)
                {
                }
                if ((acrobat == null) || (acrobat.Length == 0))
                {
                    try
                    {
                        if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Acrobat.exe") != null)
                        {
                            acrobat = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Acrobat.exe").GetValue("").ToString();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                if ((acrobat != null) && (acrobat.Length > 0))
                {
                    // Both paths are quoted so spaces survive: file C:\a b.pdf and printer P1 give
                    // /h /t "C:\a b.pdf" "P1". An empty printer name is passed as "".
                    string arguments = String.Format("/h /t \"{0}\" \"{1}\"", file, printer);
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = acrobat;
                    p.StartInfo.Arguments = arguments;
                    p.Start();
                    return p;
                }
                else
                {
                    // Shows a warning box, which needs a usable UI context, and then returns null
                    // to the caller.
                    MessageBox.Show("Kein Acrobat-Reader gefunden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return null;
                }
            }
            catch
            {
            }
            return null;
        }

        /*
         * Versucht die Datei mit gegebener Adresse zu laden und in gegebene Datei (Pfad) zu schieben
         * */
        public bool GetFile(string adress, string FileName, string xoff, string yoff)
        {
            // Returns true only when the download finishes without an exception; any failure is
            // written to the console and yields false.
            bool bRetval = false;
            try
            {
                WebClient webClient = new WebClient();
                // The offsets are appended with "&", which assumes the address already holds a
                // query string.
                if (xoff.Length > 0)
                {
                    adress = adress + "&xoff=" + xoff;
                }
                if (yoff.Length > 0)
                {
                    adress = adress + "&yoff=" + yoff;
                }
                // The Basic credential is Constants.Base64Encode of the source constant, a colon
                // and the current Unix time in milliseconds, so the header differs on every call.
                string source = Constants.Base64Encode(String.Format("{0}:{1}", Constants.OMS_SOURCE, DateTimeOffset.Now.ToUnixTimeMilliseconds()));
                string authorization = "Basic " + source;
                webClient.Headers.Add(HttpRequestHeader.Authorization, authorization);

                webClient.DownloadFile(adress, FileName);
                bRetval = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return bRetval;
        }

        /// <summary>
        /// Returns a lowercase hex HMAC-SHA256 of "&lt;minutes&gt;:&lt;message&gt;", where minutes
        /// is whole Unix minutes in UTC. Both key and message are turned into bytes as ASCII, so
        /// non-ASCII characters become '?'. The result is 64 hex characters; BitConverter gives
        /// "AB-0F-…", which becomes "ab0f…".
        /// </summary>
        private string encode(string message)
        {
            // Subtracting the epoch from UtcNow gives Unix milliseconds; integer division by 60000
            // makes the value fixed within one minute, for example 125000 ms gives 2. A request
            // made near a minute boundary can therefore carry a different minute than the server's
            // clock.
            long secs = (long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalMilliseconds;
            string SECRET = "<OMS_HMAC_SECRET>";
            StringBuilder sb = new StringBuilder();
            sb.Append(secs / 60000);
            sb.Append(":");
            sb.Append(message);
            HMACSHA256 hmac = new HMACSHA256(System.Text.Encoding.ASCII.GetBytes(SECRET));
            Byte[] hashValue = hmac.ComputeHash(System.Text.Encoding.ASCII.GetBytes(sb.ToString()));
            return String.Format("{0}", BitConverter.ToString(hashValue).Replace("-", "").ToLower());
        }

        /// <summary>
        /// Cancels an existing form. Input is checked in order for null data, an empty form number
        /// and a non-numeric number, and each check returns its own "store error:" message.
        /// </summary>
        public string cancelMS(OmsDatenStruct ods)
        {
            string msg = "";
            long msNr = 0;
            if (ods == null)
            {
                msg = "store error: Keine MS-Daten angegeben";
                return msg;
            }
            if (ods.MsNr.Length == 0)
            {
                msg = "store error: Keine Meldescheinnummer angegeben";
                return msg;
            }
            try
            {
                // Only FormatException is caught, so a number too large for long throws
                // OverflowException to the caller.
                msNr = long.Parse(ods.MsNr);
            }
            catch (FormatException)
            {
                msg = "store error: Keine gültige Meldescheinnummer angegeben";
                return msg;
            }
            OmsKonfigStruct omsKonfig = new OmsKonfigBean(m_db).getKonfig(m_dMandantId);
            if (omsKonfig != null)
            {
                // The flag must be set here, before doRequest, because doRequest picks its URL
                // from it.
                bTestZugang = omsKonfig.Testzugang == 1;

                try
                {
                    msrq req = new msrq();
                    req.version = "1.0";
                    req.subsource = "1";
                    req.hausid = omsKonfig.HausId;
                    req.ortid = omsKonfig.OrtId;
                    req.source = Constants.OMS_SOURCE;
                    // For cancellation the external reference is the booking position id; the
                    // version is fixed at "1.0" whatever the test flag says.
                    req.externereferenz = String.Format("{0}", ods.BuchposId);
                    req.action = "cancelMS";
                    req.meldescheinnummer = msNr;
                    req.hmc = encode(String.Format("{0}{1}{2}{3}", omsKonfig.OrtId, omsKonfig.HausId, Constants.OMS_REF, Constants.OMS_SOURCE));
                    XmlSerializer serializer = new XmlSerializer(typeof(msrq));
                    TextWriter textWriter = new StringWriter();
                    serializer.Serialize(textWriter, req);
                    string xmlData = textWriter.ToString();
                    // Unlike storeMS, the empty xmlns attributes are not removed from the cancel
                    // request.
                    xmlData = xmlData.Replace("utf-16", "UTF-8");
                    string sException = "";
                    msrs response = doRequest(xmlData, ref sException);
                    if ((response != null) && (response.resultCode == 0))
                    {
                        msg = String.Format("store accepted: {0}", response.meldescheinnummer);

                    }
                    else if (sException.Length > 0)
                    {
                        msg = "store error: " + sException;
                    }
                    else if (response != null)
                    {
                        msg = "store error: " + response.resultMessage;
                    }
                    else
                    {
                        msg = "store error: unknown Error";
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception returns its full text without the "store error:" prefix,
                    // so callers that test for that prefix will not see it.
                    msg = ex.ToString();
                }
            }
            else
            {
                msg = "store error: HausNr im Mandanten nicht angelegt!";
            }
            return msg;
        }

        /// <summary>
        /// POSTs the XML as UTF-8 to the base URL plus "/ms" and deserializes the reply.
        /// WebRequest.Create runs outside the try, so a malformed base URL throws to the caller.
        /// Everything after it, including HTTP error statuses that GetResponse raises, is caught,
        /// stored in sException, and leaves the result null.
        /// </summary>
        private msrs doRequest(string postData, ref string sException)
        {
            msrs response = null;
            WebRequest request = WebRequest.Create((bTestZugang ? Constants.OMS_TESTZUGANG_URL : Constants.OMS_ECHTZUGANG_URL) + "/ms");
            request.Method = "POST";
            try
            {
                byte[] byteArray = Encoding.UTF8.GetBytes(postData);
                request.ContentType = "text/xml; charset=UTF-8";
                request.ContentLength = byteArray.Length;
                Stream dataStream = request.GetRequestStream();
                dataStream.Write(byteArray, 0, byteArray.Length);
                dataStream.Close();
                WebResponse resp = request.GetResponse();
                Stream dataStreamResp = resp.GetResponseStream();
                StreamReader reader = new StreamReader(dataStreamResp);
                string responseFromServer = reader.ReadToEnd();
                reader.Close();
                dataStreamResp.Close();
                resp.Close();
                // The first tag is the reply root and gets the service namespace; the rest get the
                // empty namespace, which is what the serializer expects for them.
                string[] tags = new string[] {"msrs", "version", "externereferenz", "meldescheinnummer", "resultCode", "resultMessage", "pdf", "qr", "orignialResultCode", "hmc", "tim"};
                responseFromServer = addNS(responseFromServer, tags);
                XmlSerializer serializer = new XmlSerializer(typeof(msrs));
                TextReader textReader = new StringReader(responseFromServer);
                response = (msrs) serializer.Deserialize(textReader);
            }
            catch (Exception ex)
            {
                sException = ex.ToString();
            }
            return response;
        }

        /// <summary>
        /// Adds namespace attributes to bare opening tags. Index 0 gets the service namespace and
        /// every later tag gets xmlns="". With tags {"msrs","pdf"},
        /// "&lt;msrs&gt;&lt;pdf&gt;x&lt;/pdf&gt;&lt;/msrs&gt;" becomes "&lt;msrs xmlns=…&gt;&lt;pdf
        /// xmlns=\"\"&gt;x&lt;/pdf&gt;&lt;/msrs&gt;". Tags that already carry attributes, and
        /// self-closing tags, are not matched, and every occurrence of a matching tag is rewritten.
        /// </summary>
        public string addNS(string responseFromServer, string[] tags)
        {
            for (int i = 0; i < tags.Length; i++)
            {
                if (i == 0)
                {
                    responseFromServer = responseFromServer.Replace(String.Format("<{0}>", tags[i]), String.Format("<{0} xmlns=\"http://evlerex.bayern/oms\">", tags[i]));
                }
                else
                {
                    responseFromServer = responseFromServer.Replace(String.Format("<{0}>", tags[i]), String.Format("<{0} xmlns=\"\">", tags[i]));
                }
            }
            return responseFromServer;
        }

        /// <summary>
        /// Sends pdata to the pre-check-in endpoint and returns the reply only when its status is
        /// 0. Any other status, or a transport or parse failure, shows a German message box and
        /// returns null. The configuration is not reloaded, so the URL follows whatever bTestZugang
        /// already holds.
        /// </summary>
        public pciExchange doPreCheckIn(pciExchange pdata)
        {
            pciExchange pRetval = null;
            XmlSerializer serializer = new XmlSerializer(typeof(pciExchange));
            TextWriter textWriter = new StringWriter();
            serializer.Serialize(textWriter, pdata);
            string xmlData = textWriter.ToString();
            // Somehow it's necessary to remove the XML namespace from the output to be accepted by PCI
            xmlData = xmlData.Replace(" xmlns=\"\"", "");
            xmlData = xmlData.Replace("utf-16", "UTF-8");
            string sException = "";
            pciExchange response = doPreCheckInRequest(xmlData, ref sException, preCheckInToken);
            if (response != null)
            {
                // Status codes: 1 wrong action, 2 unknown place id, 3 unknown house id, 4 unknown
                // UUID, 5 pre-check-in already used, 6 wrong bearer token, 403 action not allowed;
                // any other value is shown as an unknown error.
                switch(response.status)
                {
                    case (0):
                        pRetval = response;
                        break;
                    case (3):
                        MessageBox.Show("Die in der Konfiguration hinterlegte HausId wurde im Meldescheinsystem nicht gefunden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                    case (2):
                        MessageBox.Show("Die in der Konfiguration hinterlegte OrtId wurde im Meldescheinsystem nicht gefunden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                    case (1):
                        MessageBox.Show("Es wurde eine falsche Aktion angefordert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                    case (4):
                        MessageBox.Show("Die UUID wurde im Meldescheinsystem nicht gefunden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                    case (5):
                        MessageBox.Show("Der PreCheckIn wurde bereits benutzt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                    case (6):
                        MessageBox.Show("Der in der Konfiguration hinterlegte Bearer-Token ist falsch!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                    case (403):
                        MessageBox.Show("Die angeforderte Aktion ist nicht erlaubt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                    default:
                        MessageBox.Show("Unbekannter nicht definierter Fehler!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                }
            }
            // A failed request leaves response null, so this box is the only feedback in that
            // case.
            if (sException.Length > 0)
            {
                MessageBox.Show("Es ist ein Fehler aufgetreten: " + sException, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            return pRetval;
        }

        /// <summary>
        /// POSTs to the base URL plus "/pci2/xml" with "Bearer " and the token in the Authorization
        /// header; an empty token sends the prefix alone. Errors follow the same pattern as
        /// doRequest.
        /// </summary>
        private pciExchange doPreCheckInRequest(string postData, ref string sException, string token)
        {
            pciExchange response = null;
            WebRequest request = WebRequest.Create((bTestZugang ? Constants.OMS_TESTZUGANG_URL : Constants.OMS_ECHTZUGANG_URL) + "/pci2/xml");
            request.Method = "POST";
            request.Headers.Add("Authorization", "Bearer " + token);
            try
            {
                byte[] byteArray = Encoding.UTF8.GetBytes(postData);
                request.ContentType = "application/xml; charset=UTF-8";
                request.ContentLength = byteArray.Length;
                Stream dataStream = request.GetRequestStream();
                dataStream.Write(byteArray, 0, byteArray.Length);
                dataStream.Close();
                WebResponse resp = request.GetResponse();
                Stream dataStreamResp = resp.GetResponseStream();
                StreamReader reader = new StreamReader(dataStreamResp);
                string responseFromServer = reader.ReadToEnd();
                reader.Close();
                dataStreamResp.Close();
                resp.Close();
                // The root pciExchange takes the service namespace; every nested tag listed here
                // is moved to the empty namespace before deserializing.
                string[] tags = new string[] { "pciExchange", "version", "ortId", "hausId", "anreise", "abreise", "email", "action", "status", "msnummer", "signature", "vonGastGefuellt", "anzPersonen", "landIso", "strasse", "plz", "ort", "werbungerlaubt", "beruflich", "arbeitgeber", "kfzkennzeichen", "sendMail", "ccMail", "sprache", "link", "gast", "pcilist", "uuid", "internalId", "anredeId", "geburtstag", "nachname", "nationIso", "passnr", "vorname", "tel" };
                responseFromServer = addNS(responseFromServer, tags);
                XmlSerializer serializer = new XmlSerializer(typeof(pciExchange));
                TextReader textReader = new StringReader(responseFromServer);
                response = (pciExchange)serializer.Deserialize(textReader);
            }
            catch (Exception ex)
            {
                sException = ex.ToString();
            }
            return response;
        }

        /// <summary>
        /// Written by getOrtdaten, storeMS and cancelMS from the configuration and read by both
        /// request methods and the PDF URL choice, so the order of calls decides which service is
        /// used.
        /// </summary>
        private bool bTestZugang;
        private int m_dMandantId;
        private database m_db;
        private MainForm m_f;
        private string preCheckInToken = "";
    } //class
} //namespace
