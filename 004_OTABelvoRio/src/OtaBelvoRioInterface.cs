/*
 * Builds OTA hotel messages for inventory counts, rates, occupancy limits, booking rules and reads
 * from the login settings and local database rows. Each message is serialized with XmlSerializer,
 * patched as text and posted through doRequest, which returns the raw reply or the exception text.
 * Batch methods load pending rows through the bean classes, send one message per group, mark rows
 * done only after a non-erroneous reply and report progress to a BackgroundWorker. Read methods
 * deserialize replies into OTA classes and flatten them into hashtables or structs, putting
 * failures into LastError or an error list instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using myAccomodation;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace OTABelvoRio
{
    /// <summary>
    /// Every message uses the same login and timeout. The only other shared state is LastError.
    /// Several read and set methods clear it at their start and fill it from their catch, so it
    /// describes only the latest of those calls.
    /// </summary>
    public class OtaBelvoRioInterface
    {
        /// <summary>
        /// doRequest posts here whenever bReservations is false, which covers every message except
        /// the two reservation reads. This field is public static and not readonly, so changing it
        /// affects every instance at once.
        /// </summary>
        public static string BelvoRio_URL_DATA = @"https://tconnect.tomas-travel.com/hub/data";
        /// <summary>
        /// doRequest uses this only when bReservations is true, that is, from getBuchungenTest and
        /// getBuchungen(dtVon, dtBis). Requests sent here are never written to the debug log.
        /// </summary>
        public static string BelvoRio_URL_RESERVATIONS = @"https://tconnect.tomas-travel.com/hub/reservations";


        /// <summary>
        /// Supplies POS user, terminal, duty code, hotel ID and password for every message, plus
        /// DebugLog and LogVZ for request logging.
        /// </summary>
        private OtaBelvoRioLoginStruct login;
        /// <summary>
        /// Milliseconds, as HttpWebRequest expects. The same value limits the whole response wait
        /// and each stream read or write.
        /// </summary>
        private int timeout;
        /// <summary>
        /// Holds exception text from the catch of the method that last reset it. It is empty when
        /// that method finished without an exception.
        /// </summary>
        private string lastError = "";

        public OtaBelvoRioInterface(OtaBelvoRioLoginStruct l, int t)
        {
            Login = l;
            Timeout = t;
        }

        public string LastError { get => lastError; set => lastError = value; }
        public OtaBelvoRioLoginStruct Login { get => login; set => login = value; }
        public int Timeout { get => timeout; set => timeout = value; }

        /// <summary>
        /// Posts one serialized message and wraps the outcome without ever returning null. On
        /// success Erroneous is false and Result holds the response body. Any exception sets
        /// Erroneous true and puts the exception text into Result; this includes an HTTP error
        /// status, because GetResponse throws WebException for it. Callers that deserialize Result
        /// without checking Erroneous therefore fail inside their own catch. Request always holds
        /// the patched XML that was attempted.
        /// </summary>
        private OtaBelvoRioRequestReturn doRequest(string sXML, bool bReservations)
        {
            // A StringWriter reports UTF-16, so XmlSerializer writes encoding="utf-16" into the
            // declaration. The body is sent as UTF-8 bytes below, so the declaration is changed to
            // match. The replace covers the whole text, not just the declaration.
            sXML = sXML.Replace("utf-16", "utf-8");
            // Renames every occurrence of ID_Context to ID, whether in a name or in data. Several
            // callers already did this, and a second pass changes nothing because the result
            // contains no ID_Context.
            sXML = sXML.Replace("ID_Context", "ID");
            // Removes the xsi and xsd declarations XmlSerializer puts on the root element. The
            // match is exact, including their order and the single space between them. Callers
            // that already removed a longer string containing this leave nothing to match here.
            sXML = sXML.Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "");

            // Logging happens only for data-endpoint requests and only with Login.DebugLog set.
            // Every failure in this block ends in a message box and never stops the request from
            // being sent.
            if (Login.DebugLog && !bReservations)
            {
                try
                {
                    // Set to false only when creating the missing directory throws
                    // FormatException. Other exceptions from Create go to the outer catch, which
                    // also skips writing the log.
                    bool bLogVorhanden = true;
                    DirectoryInfo d = new DirectoryInfo(Login.LogVZ);
                    if (!d.Exists)
                    {
                        try
                        {
                            d.Create();
                        }
                        catch (FormatException ex)
                        {
                            // MessageBox.Show is modal and blocks the calling thread until the
                            // user closes it. A transfer running on a BackgroundWorker waits here
                            // too.
                            MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            bLogVorhanden = false;
                        }
                    }

                    if (bLogVorhanden)
                    {
                        string sLogFile = Login.LogVZ;
                        // Appends a backslash if it is missing, so the file name joins LogVZ as a
                        // Windows path.
                        if (!sLogFile.EndsWith(@"\"))
                        {
                            sLogFile = sLogFile + @"\";
                        }

                        // The name carries local time as yyyyMMdd-HHmmss, built from separate
                        // DateTime.Now reads. Two requests in the same second get the same name,
                        // and WriteAllText replaces the earlier file.
                        sLogFile = sLogFile + string.Format("belvorio_ota_request_{0:0000}{1:00}{2:00}-{3:00}{4:00}{5:00}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                            DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                        try
                        {
                            // Replaces any MessagePassword="..." value with eight asterisks. Only
                            // the logged copy is masked; sXML keeps the real value for sending.
                            string sLogXML = Regex.Replace(sXML, "MessagePassword=\"[^\"]*\"", "MessagePassword=\"********\"");
                            File.WriteAllText(sLogFile, sLogXML);

                        }
                        catch (FormatException ex)
                        {
                            MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                catch (Exception exlog)
                {
                    MessageBox.Show(exlog.Message, "Fehler", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }

            OtaBelvoRioRequestReturn rr = new OtaBelvoRioRequestReturn();
            HttpWebRequest wr = null;
            // The two endpoints differ only in URL; all other request settings below are the same.
            if (bReservations)
            {
                wr = (HttpWebRequest)WebRequest.Create(BelvoRio_URL_RESERVATIONS);
            }
            else
            {
                wr = (HttpWebRequest)WebRequest.Create(BelvoRio_URL_DATA);
            }
            // With keep-alive off and HTTP/1.0, each call opens and closes its own connection.
            wr.KeepAlive = false;
            wr.ProtocolVersion = HttpVersion.Version10;
            wr.ContentType = "text/xml";
            wr.Method = "POST";
            wr.PreAuthenticate = true;
            wr.Headers.Add("Authorization", "bearer YOUR_API_TOKEN");
            // The body is UTF-8 to match the rewritten declaration. ContentLength must be the byte
            // count, not the character count: an umlaut takes two bytes, so a 10-character text
            // with one umlaut is 11 bytes.
            byte[] bb = Encoding.UTF8.GetBytes(sXML);
            wr.ReadWriteTimeout = Timeout;
            wr.Timeout = Timeout;
            wr.ContentLength = bb.Length;
            // Set before sending, so a failed call still returns the XML it tried to post.
            rr.Request = sXML;

            try
            {
                // The body must be fully written and the stream closed before GetResponse is
                // called. Sending more or fewer bytes than ContentLength makes the write or the
                // close throw.
                Stream os = wr.GetRequestStream();
                os.Write(bb, 0, bb.Length);
                os.Close();
                HttpWebResponse resp;
                // The using block disposes the response, which releases the connection even if
                // reading throws.
                using (resp = (HttpWebResponse)wr.GetResponse())
                {
                    string s = resp.StatusDescription;
                    Stream str;
                    str = resp.GetResponseStream();

                    // With no encoding given, StreamReader honours a byte order mark and otherwise
                    // reads UTF-8.
                    StreamReader sr = new StreamReader(str);
                    string result = sr.ReadToEnd();
                    str.Close();
                    rr.Erroneous = false;
                    rr.Result = result;
                }
            }
            catch (Exception ex)
            {
                rr.Erroneous = true;
                rr.Result = ex.ToString();
            }

            return rr;
        }
        /// <summary>
        /// Sends the occupancy limits of one mapped service as a single inventory notification
        /// covering today through Constants.SYSTEM_ENDE. It returns null when either the mapping or
        /// its service record is not found, so callers must check for null before reading
        /// Erroneous.
        /// </summary>
        public OtaBelvoRioRequestReturn transferBelegungskondition(database db, int mappingid)
        {
            OtaTomasMappingStruct otms = (new OtaTomasMappingBean(db)).getMapping(mappingid);
            if (otms != null)
            {
                myAccomodation.LeistungStruct ls = (new myAccomodation.LeistungBean(db)).getLeistung(otms.Leistungid);
                if (ls != null)
                {
                    OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ rq = new OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ();
                    // TargetSpecified and TimeStampSpecified set to false keep those attributes
                    // out of the XML. Version is written but then removed again by the Replace
                    // below.
                    rq.TargetSpecified = false;
                    rq.TimeStampSpecified = false;
                    rq.Version = (decimal)1.007;
                    // A single POS source carries the login's user, terminal and duty code.
                    // RequestorID adds the hotel ID, serialized as ID_Context and renamed to ID in
                    // doRequest, and the password.
                    rq.POS = new OTA_HotelInvCountNotifRQ.SourceType[1];
                    rq.POS[0] = new OTA_HotelInvCountNotifRQ.SourceType();
                    rq.POS[0].ERSP_UserID = Login.ERSP_UserID;
                    rq.POS[0].TerminalID = Login.TerminalID;
                    rq.POS[0].AgentDutyCode = Login.AgentDutyCode;
                    rq.POS[0].RequestorID = new OTA_HotelInvCountNotifRQ.SourceTypeRequestorID();
                    rq.POS[0].RequestorID.Type = "HOTEL";
                    rq.POS[0].RequestorID.URL = "http://www.velrivel.example";
                    rq.POS[0].RequestorID.ID_Context = Login.HotelID;
                    rq.POS[0].RequestorID.MessagePassword = Login.Password;
                    rq.Inventories = new OTA_HotelInvCountNotifRQ.InvCountType();
                    rq.Inventories.Inventory = new OTA_HotelInvCountNotifRQ.BaseInvCountType[1];
                    rq.Inventories.Inventory[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountType();
                    // The condition applies from today up to the fixed end date in
                    // Constants.SYSTEM_ENDE.
                    DateTime dtVon = DateTime.Today;
                    DateTime dtBis = myAccomodation.Constants.SYSTEM_ENDE;
                    rq.Inventories.Inventory[0].StatusApplicationControl = new OTA_HotelInvCountNotifRQ.StatusApplicationControlType();
                    // Dates are written as yyyy-MM-dd from their year, month and day parts, so the
                    // text does not depend on the current culture. For example, the fifth day of
                    // the third month gives -03-05 after the year.
                    rq.Inventories.Inventory[0].StatusApplicationControl.Start = string.Format("{0:0000}-{1:00}-{2:00}",
                         dtVon.Year, dtVon.Month, dtVon.Day);
                    rq.Inventories.Inventory[0].StatusApplicationControl.End = string.Format("{0:0000}-{1:00}-{2:00}",
                        dtBis.Year, dtBis.Month, dtBis.Day);
                    rq.Inventories.Inventory[0].StatusApplicationControl.InvCode = otms.InvCode;

                    // Adult, child and person minimums and maximums come from the service record
                    // ls. Default occupancy, the child age limit and minimum full payers come from
                    // the mapping otms. Each value is turned into the string the message class
                    // expects.
                    rq.Inventories.Inventory[0].InvOccupancyConditions = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvOccupancyCondition[1];
                    rq.Inventories.Inventory[0].InvOccupancyConditions[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvOccupancyCondition();
                    rq.Inventories.Inventory[0].InvOccupancyConditions[0].DefaultOccupancy = string.Format("{0}", otms.DefaultOccupancy);
                    rq.Inventories.Inventory[0].InvOccupancyConditions[0].MaxAdults = string.Format("{0}", ls.MaxErw);
                    rq.Inventories.Inventory[0].InvOccupancyConditions[0].MaxAgeForChild = string.Format("{0}", otms.MaxAgeForChilds);
                    rq.Inventories.Inventory[0].InvOccupancyConditions[0].MaxChilds = string.Format("{0}", ls.MaxKinder);
                    rq.Inventories.Inventory[0].InvOccupancyConditions[0].MaxPersons = string.Format("{0}", ls.MaxPers);
                    rq.Inventories.Inventory[0].InvOccupancyConditions[0].MinAdults = string.Format("{0}", ls.MinErw);
                    rq.Inventories.Inventory[0].InvOccupancyConditions[0].MinChilds = string.Format("{0}", ls.MinKinder);
                    rq.Inventories.Inventory[0].InvOccupancyConditions[0].MinFullPayers = string.Format("{0}", otms.MinFullPayers);
                    rq.Inventories.Inventory[0].InvOccupancyConditions[0].MinPersons = string.Format("{0}", ls.MinPers);
                    rq.Inventories.Inventory[0].InvOccupancyConditions[0].Name = "Standard";

                    StringWriter sw1 = new StringWriter();
                    XmlSerializer xr1 = new XmlSerializer(rq.GetType());
                    xr1.Serialize(sw1, rq);
                    string sXML1 = sw1.ToString();
                    // One exact match removes the xsi and xsd declarations, the Version attribute
                    // and the default OTA namespace from the root element. If the serializer
                    // writes them in another order or spacing, none of them is removed.
                    sXML1 = sXML1.Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" Version=\"1.007\" xmlns=\"http://www.opentravel.org/OTA/2003/05\"", "");

                    return doRequest(sXML1, false);
                }
            }
            return null;
        }

        /// <summary>
        /// Sends all pending price rows of one client and hotel, one message per group of rows
        /// sharing hotel, room code, rate and date range. Rows of a group are marked done only when
        /// that group's request was not erroneous. Rows of failed groups stay pending for the next
        /// run.
        /// </summary>
        public void transferPreise(database db, int mandantid, BackgroundWorker bw, int anzahlMandanten, string hotelid)
        {
            OtaTomasPreiseBean otpb = new OtaTomasPreiseBean(db);
            List<OtaTomasPreiseStruct> lsp = otpb.getPreise2TransferOnMandant(mandantid, hotelid);
            string sKey = "";

            // Keyed by the group string, holding the list of rows for that key. Hashtable keeps no
            // insertion order, so groups are sent in no particular order.
            Hashtable htData = new Hashtable();

            List<OtaTomasPreiseStruct> lData = null;
            foreach (OtaTomasPreiseStruct otps in lsp)
            {
                // Joins HotelID;InvCode;Rate;FromDate;ToDate, with dates in the current culture's
                // short format, as in H1;DZ;STD;<from>;<to>. All rows with an equal key become
                // InvRates entries of one message.
                sKey = string.Format(@"{0};{1};{2};{3};{4}", otps.HotelID, otps.InvCode, otps.Rate, otps.FromDate.ToShortDateString(), otps.ToDate.ToShortDateString());
                if (!htData.ContainsKey(sKey))
                {
                    lData = new List<OtaTomasPreiseStruct>();
                    htData.Add(sKey, lData);
                }
                else
                {
                    lData = (List<OtaTomasPreiseStruct>)htData[sKey];
                }

                lData.Add(otps);
            }

            int iCount = htData.Count;
            foreach (DictionaryEntry de in htData)
            {
                // transferPreis takes the date range and room code from the group's first row.
                // That is correct only because the key above forces all rows of the group to share
                // them.
                OtaBelvoRioRequestReturn rr = transferPreis((List<OtaTomasPreiseStruct>)de.Value);

                if (!rr.Erroneous)
                {
                    foreach (OtaTomasPreiseStruct otps in (List<OtaTomasPreiseStruct>)de.Value)
                    {
                        // Each row is saved one by one with the done status. Rows of a failed
                        // group are not touched.
                        otps.Status = Constants.OTA_STATUS_DONE;
                        otpb.save(otps);
                    }
                }

                // The step is 100 / clients / groups, each division rounded down. With 2 clients
                // and 10 groups that is 50, then 5. With 2 clients and 80 groups it is 0, which is
                // raised to 1 so the bar still moves. The loop body runs only when iCount is at
                // least 1.
                int iProzent = 100 / anzahlMandanten / iCount;
                if (iProzent == 0)
                {
                    iProzent = 1;
                }
                // Passes this group's step each time, not a running total.
                bw.ReportProgress(iProzent);

            }
        }

        /// <summary>
        /// Builds one message with a single Inventory element. Its date range and room code come
        /// from the first row, and InvRates holds one entry per row in list order. With an empty
        /// list, Inventory[0] stays null and doRequest is still called.
        /// </summary>
        public OtaBelvoRioRequestReturn transferPreis(List<OtaTomasPreiseStruct> listMeldungen)
        {
            OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ rq = new OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ();
            rq.TargetSpecified = false;
            rq.TimeStampSpecified = false;
            rq.Version = (decimal)1.007;
            rq.POS = new OTA_HotelInvCountNotifRQ.SourceType[1];
            rq.POS[0] = new OTA_HotelInvCountNotifRQ.SourceType();
            rq.POS[0].ERSP_UserID = Login.ERSP_UserID;
            rq.POS[0].TerminalID = Login.TerminalID;
            rq.POS[0].AgentDutyCode = Login.AgentDutyCode;
            rq.POS[0].RequestorID = new OTA_HotelInvCountNotifRQ.SourceTypeRequestorID();
            rq.POS[0].RequestorID.Type = "HOTEL";
            rq.POS[0].RequestorID.URL = "http://www.velrivel.example";
            rq.POS[0].RequestorID.ID_Context = Login.HotelID;
            rq.POS[0].RequestorID.MessagePassword = Login.Password;
            rq.Inventories = new OTA_HotelInvCountNotifRQ.InvCountType();
            rq.Inventories.Inventory = new OTA_HotelInvCountNotifRQ.BaseInvCountType[1];


            for (int i = 0; i < listMeldungen.Count; i++)
            {
                OtaTomasPreiseStruct otps = listMeldungen[i];
                // Only the first pass creates the Inventory element and sizes InvRates for the
                // whole list, so index i of InvRates matches row i.
                if (i == 0)
                {
                    rq.Inventories.Inventory[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountType();
                    rq.Inventories.Inventory[0].StatusApplicationControl = new OTA_HotelInvCountNotifRQ.StatusApplicationControlType();
                    rq.Inventories.Inventory[0].StatusApplicationControl.Start = string.Format("{0:0000}-{1:00}-{2:00}",
                         otps.FromDate.Year, otps.FromDate.Month, otps.FromDate.Day);
                    rq.Inventories.Inventory[0].StatusApplicationControl.End = string.Format("{0:0000}-{1:00}-{2:00}",
                        otps.ToDate.Year, otps.ToDate.Month, otps.ToDate.Day);
                    rq.Inventories.Inventory[0].StatusApplicationControl.InvCode = otps.InvCode;


                    rq.Inventories.Inventory[0].InvRates = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvRate[listMeldungen.Count];
                }

                rq.Inventories.Inventory[0].InvRates[i] = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvRate();
                rq.Inventories.Inventory[0].InvRates[i].Amount = otps.Amount;
                // Without AmountSpecified set to true, XmlSerializer leaves the Amount attribute
                // out.
                rq.Inventories.Inventory[0].InvRates[i].AmountSpecified = true;
                rq.Inventories.Inventory[0].InvRates[i].FactoryType = "0";
                rq.Inventories.Inventory[0].InvRates[i].Calc = otps.Calc.ToString();
                rq.Inventories.Inventory[0].InvRates[i].FromCondition = otps.FromCond.ToString();
                rq.Inventories.Inventory[0].InvRates[i].ToCondition = otps.ToCond.ToString();
                rq.Inventories.Inventory[0].InvRates[i].Name = otps.Rate;
                rq.Inventories.Inventory[0].InvRates[i].Persons = otps.Persons.ToString();
                rq.Inventories.Inventory[0].InvRates[i].PriceType = otps.PriceType.ToString();
            }
            StringWriter sw1 = new StringWriter();
            XmlSerializer xr1 = new XmlSerializer(rq.GetType());
            xr1.Serialize(sw1, rq);
            string sXML1 = sw1.ToString();
            // Same exact-match removal of namespaces and Version as for the occupancy
            // notification.
            sXML1 = sXML1.Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" Version=\"1.007\" xmlns=\"http://www.opentravel.org/OTA/2003/05\"", "");

            return doRequest(sXML1, false);

        }

        /// <summary>
        /// Sends the occupancy changes of each pending monthly row for one client and hotel. After
        /// a non-failing send, saveTransfered stores the current Belegung string so the next run
        /// compares against it. A row with nothing to report also returns an empty result and is
        /// saved. A failed row keeps its old stored string and is compared again next time.
        /// </summary>
        public void transferBelegungen(database db, int mandantid, BackgroundWorker bw, int anzahlMandanten, string hotelid)
        {
            OtaTomasBelegungBean otb = new OtaTomasBelegungBean(db);
            List<OtaTomasBelegungStruct> lsp = otb.getBelegungen2TransferOnMandant(mandantid, hotelid);

            int anzSaetze = lsp.Count;
            foreach (OtaTomasBelegungStruct s in lsp)
            {
                string sResult = doTransfer(s, bw, anzahlMandanten, anzSaetze);
                if (sResult.Equals(""))
                {
                    otb.saveTransfered(s.Id, s.Belegung);
                }
            }
        }

        /// <summary>
        /// Turns one month's occupancy string, one character per day starting on the first, into
        /// runs of consecutive days with the same decoded count. With no earlier transfer every day
        /// is reported. Otherwise only days whose decoded value changed are reported, and unchanged
        /// days split runs.
        /// </summary>
        private List<OtaBelegungMeldung> getMeldungen(OtaTomasBelegungStruct obs)
        {
            List<OtaBelegungMeldung> lResult = new List<OtaBelegungMeldung>();
            OtaBelegungMeldung obm = null;

            // Character i stands for von plus i days, so index 0 is the first of the month in
            // obs.Jahr/obs.Monat.
            DateTime von = new DateTime(obs.Jahr, obs.Monat, 1);

            // -1 differs from every count met so far, so the first reported day always opens a
            // run, as long as no character decodes to -1.
            int iLast = -1;

            // Maps each one-character string to its count. A character missing from the table
            // yields null, and the (int) casts below then throw; nothing in this method catches
            // that.
            Hashtable htEncoding = myAccomodation.Util.prepareDecodingBelegungBytes();

            // An empty BelegungTransfered means this row has never been sent.
            if ((obs.BelegungTransfered.Equals("")))
            {
                // Example: characters decoding to 3,3,2,2,2 give two runs, days 1 to 2 with count
                // 3 and days 3 to 5 with count 2.
                for (int i = 0; i < obs.Belegung.Count(); i++)
                {
                    int iActual = (int)htEncoding[obs.Belegung.Substring(i, 1)];
                    if (iLast != iActual)
                    {
                        if (obm != null)
                        {
                            lResult.Add(obm);
                        }

                        obm = new OtaBelegungMeldung();
                        obm.Von = von.AddDays(i);
                        obm.Bis = von.AddDays(i);
                        obm.Anzahl = iActual;
                        iLast = iActual;
                    }
                    else
                    {
                        // The same value as the day before only moves the current run's end date
                        // forward.
                        obm.Bis = von.AddDays(i);
                    }
                }

                // The last run has no later change to close it, so it is added after the loop.
                if (obm != null)
                {
                    lResult.Add(obm);
                }
            }
            else
            {

                string sAktuell = "";

                // sAktuell gets one character per day: x where the decoded value equals the stored
                // transfer, else the new character. BelegungTransfered must be at least as long as
                // Belegung, or Substring throws.
                bool bGleich = true;
                for (int i = 0; i < obs.Belegung.Count(); i++)
                {
                    int iStatus = (int)htEncoding[obs.Belegung.Substring(i, 1)];
                    int iVorher = (int)htEncoding[obs.BelegungTransfered.Substring(i, 1)];

                    // Decoded values are compared, not characters, so two different characters
                    // with the same count count as unchanged.
                    if (iVorher == iStatus)
                    {
                        sAktuell = sAktuell + "x";
                    }
                    else
                    {
                        sAktuell = sAktuell + obs.Belegung.Substring(i, 1);
                        bGleich = false;
                    }
                }

                // When every day matches, lResult stays empty and doTransfer sends nothing.
                if (!bGleich)
                {
                    for (int i = 0; i < sAktuell.Length; i++)
                    {
                        string sInhalt = sAktuell.Substring(i, 1);

                        // Example: decoded changes 2,2,x,2 give day 1 to 2 and day 4 as separate
                        // runs, because the x closes the first run and resets iLast to -1.
                        if (!sInhalt.Equals("x"))
                        {
                            int iActual = (int)htEncoding[sAktuell.Substring(i, 1)];
                            if (iLast != iActual)
                            {
                                if (obm != null)
                                {
                                    lResult.Add(obm);
                                }

                                obm = new OtaBelegungMeldung();
                                obm.Von = von.AddDays(i);
                                obm.Bis = von.AddDays(i);
                                obm.Anzahl = iActual;
                                iLast = iActual;
                            }
                            else
                            {
                                obm.Bis = von.AddDays(i);
                            }
                        }
                        else
                        {
                            if (obm != null)
                            {
                                lResult.Add(obm);
                                obm = null;
                            }
                            iLast = -1;
                        }
                    }

                    if (obm != null)
                    {
                        lResult.Add(obm);
                        obm = null;
                    }
                }
            }
            return lResult;
        }

        /// <summary>
        /// Sends a row's runs as one changeBelegung message. It returns "ERROR" when the request
        /// failed and an empty string otherwise, including when there was nothing to send. Progress
        /// is reported once per row that had at least one run.
        /// </summary>
        private string doTransfer(OtaTomasBelegungStruct obs, BackgroundWorker bw, int anzahlMandanten, int anzahlSaetze)
        {
            List<OtaBelegungMeldung> lSave = getMeldungen(obs);
            string sResult = "";
            int iArbeit = 0;
            if (lSave.Count > 0)
            {
                OtaBelvoRioRequestReturn rr = changeBelegung(lSave, obs.InvCode, obs.Rate);
                if (rr.Erroneous)
                {
                    sResult = "ERROR";
                }

                iArbeit++;
                // Example: 1 client, 4 rows and 5 runs gives 100, then 25, then 5. A result of 0
                // is raised to 1. Neither divisor can be zero here, because the caller loops over
                // at least one row and this block runs only with runs present.
                int iProzent = 100 / anzahlMandanten / anzahlSaetze / lSave.Count;
                if (iProzent == 0)
                {
                    iProzent = 1;
                }
                bw.ReportProgress(iProzent);
            }

            return sResult;
        }

        /// <summary>
        /// Builds one Inventory element per run, each with its own date range and a single InvCount
        /// carrying the run's count under the rate name. The duty code comes from
        /// Constants.BELVORIO_AGENT_DUTY_CODE, not from the login.
        /// </summary>
        public OtaBelvoRioRequestReturn changeBelegung(List<OtaBelegungMeldung> listMeldungen, string invcode, string rate)
        {
            OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ rq = new OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ();
            rq.TargetSpecified = false;
            rq.TimeStampSpecified = false;
            rq.Version = (decimal)1.007;
            rq.POS = new OTA_HotelInvCountNotifRQ.SourceType[1];
            rq.POS[0] = new OTA_HotelInvCountNotifRQ.SourceType();
            rq.POS[0].ERSP_UserID = Login.ERSP_UserID;
            rq.POS[0].TerminalID = Login.TerminalID;
            rq.POS[0].AgentDutyCode = Constants.BELVORIO_AGENT_DUTY_CODE;
            rq.POS[0].RequestorID = new OTA_HotelInvCountNotifRQ.SourceTypeRequestorID();
            rq.POS[0].RequestorID.Type = "HOTEL";
            rq.POS[0].RequestorID.URL = "http://www.velrivel.example";
            rq.POS[0].RequestorID.ID_Context = Login.HotelID;
            rq.POS[0].RequestorID.MessagePassword = Login.Password;
            rq.Inventories = new OTA_HotelInvCountNotifRQ.InvCountType();
            // Sized to the number of runs, so Inventory[i] matches listMeldungen[i]. doTransfer
            // never calls this with an empty list.
            rq.Inventories.Inventory = new OTA_HotelInvCountNotifRQ.BaseInvCountType[listMeldungen.Count];

            for (int i = 0; i < listMeldungen.Count; i++)
            {
                OtaBelegungMeldung obm = listMeldungen[i];
                rq.Inventories.Inventory[i] = new OTA_HotelInvCountNotifRQ.BaseInvCountType();
                rq.Inventories.Inventory[i].StatusApplicationControl = new OTA_HotelInvCountNotifRQ.StatusApplicationControlType();
                rq.Inventories.Inventory[i].StatusApplicationControl.Start = string.Format("{0:0000}-{1:00}-{2:00}",
                     obm.Von.Year, obm.Von.Month, obm.Von.Day);
                rq.Inventories.Inventory[i].StatusApplicationControl.End = string.Format("{0:0000}-{1:00}-{2:00}",
                     obm.Bis.Year, obm.Bis.Month, obm.Bis.Day);
                rq.Inventories.Inventory[i].StatusApplicationControl.InvCode = invcode;

                rq.Inventories.Inventory[i].InvCounts = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount[1];
                rq.Inventories.Inventory[i].InvCounts[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount();
                rq.Inventories.Inventory[i].InvCounts[0].Count = string.Format("{0}", obm.Anzahl);
                rq.Inventories.Inventory[i].InvCounts[0].Name = rate;
            }            
            StringWriter sw1 = new StringWriter();
            XmlSerializer xr1 = new XmlSerializer(rq.GetType());
            xr1.Serialize(sw1, rq);
            string sXML1 = sw1.ToString();
            // The same exact-match removal as in the other inventory notifications.
            sXML1 = sXML1.Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" Version=\"1.007\" xmlns=\"http://www.opentravel.org/OTA/2003/05\"", "");

            return doRequest(sXML1, false);
        }

        /// <summary>
        /// Sets one count for one room code and rate from dtVon to dtBis. Unlike the list overload,
        /// it takes the duty code from the login and sends RequestorID Type and URL as empty
        /// strings.
        /// </summary>
        public OtaBelvoRioRequestReturn changeBelegung(DateTime dtVon, DateTime dtBis, string invcode, string rate, int count)
        {
            OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ rq = new OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ();
            rq.TargetSpecified = false;
            rq.TimeStampSpecified = false;
            rq.Version = (decimal)1.007;
            rq.POS = new OTA_HotelInvCountNotifRQ.SourceType[1];
            rq.POS[0] = new OTA_HotelInvCountNotifRQ.SourceType();
            rq.POS[0].ERSP_UserID = Login.ERSP_UserID;
            rq.POS[0].TerminalID = Login.TerminalID;
            rq.POS[0].AgentDutyCode = Login.AgentDutyCode;
            rq.POS[0].RequestorID = new OTA_HotelInvCountNotifRQ.SourceTypeRequestorID();
            rq.POS[0].RequestorID.Type = "";
            rq.POS[0].RequestorID.URL = "";
            rq.POS[0].RequestorID.ID_Context = Login.HotelID;
            rq.POS[0].RequestorID.MessagePassword = Login.Password;
            rq.Inventories = new OTA_HotelInvCountNotifRQ.InvCountType();
            rq.Inventories.Inventory = new OTA_HotelInvCountNotifRQ.BaseInvCountType[1];
            rq.Inventories.Inventory[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountType();
            rq.Inventories.Inventory[0].StatusApplicationControl = new OTA_HotelInvCountNotifRQ.StatusApplicationControlType();
            rq.Inventories.Inventory[0].StatusApplicationControl.Start = string.Format("{0:0000}-{1:00}-{2:00}",
                 dtVon.Year, dtVon.Month, dtVon.Day);
            rq.Inventories.Inventory[0].StatusApplicationControl.End = string.Format("{0:0000}-{1:00}-{2:00}",
                 dtBis.Year, dtBis.Month, dtBis.Day);
            rq.Inventories.Inventory[0].StatusApplicationControl.InvCode = invcode;

            rq.Inventories.Inventory[0].InvCounts = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount[1];
            rq.Inventories.Inventory[0].InvCounts[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount();
            rq.Inventories.Inventory[0].InvCounts[0].Count = string.Format("{0}", count);
            rq.Inventories.Inventory[0].InvCounts[0].Name = rate;

            StringWriter sw1 = new StringWriter();
            XmlSerializer xr1 = new XmlSerializer(rq.GetType());
            xr1.Serialize(sw1, rq);
            string sXML1 = sw1.ToString();
            sXML1 = sXML1.Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" Version=\"1.007\" xmlns=\"http://www.opentravel.org/OTA/2003/05\"", "");

            return doRequest(sXML1, false);


        }

        /// <summary>
        /// Sends a booking-rule request with an empty StatusApplication, so no room code or rate
        /// filter, and returns the raw reply. No Replace runs here, so Version and the default
        /// namespace stay in the XML. doRequest still renames ID_Context and removes the xsi and
        /// xsd declarations.
        /// </summary>
        public OtaBelvoRioRequestReturn AbfrageStornoZahlungsbedingungen()
        {
            OTA_HotelBookingRuleRQ.OTA_HotelBookingRuleRQ rq = new OTA_HotelBookingRuleRQ.OTA_HotelBookingRuleRQ();
            rq.TargetSpecified = false;
            rq.TimeStampSpecified = false;
            rq.Version = (decimal)1.000;
            rq.POS = new OTA_HotelBookingRuleRQ.SourceType[1];
            rq.POS[0] = new OTA_HotelBookingRuleRQ.SourceType();
            rq.POS[0].ERSP_UserID = Login.ERSP_UserID;
            rq.POS[0].TerminalID = Login.TerminalID;
            rq.POS[0].AgentDutyCode = Login.AgentDutyCode;
            rq.POS[0].RequestorID = new OTA_HotelBookingRuleRQ.SourceTypeRequestorID();
            rq.POS[0].RequestorID.ID_Context = Login.HotelID;
            rq.POS[0].RequestorID.MessagePassword = Login.Password;

            rq.RuleMessage = new OTA_HotelBookingRuleRQ.OTA_HotelBookingRuleRQRuleMessage();
            rq.RuleMessage.StatusApplication = new OTA_HotelBookingRuleRQ.OTA_HotelBookingRuleRQRuleMessageStatusApplication();


            StringWriter sw1 = new StringWriter();
            XmlSerializer xr1 = new XmlSerializer(rq.GetType());
            xr1.Serialize(sw1, rq);
            string sXML1 = sw1.ToString();

            return doRequest(sXML1, false);

        }

        /// <summary>
        /// Reads the hotel's rate data and returns one entry per distinct key built from the room
        /// item's codes. The SortedDictionary keeps the list ordered by that key. A reply without
        /// NotifDetails gives an empty list. Any exception, including a failed request whose Result
        /// holds exception text, sets LastError and returns an empty list, because lResult is
        /// filled only after the loop.
        /// </summary>
        public List<OtaBelvoRioLeistungenStruct> listOtaBelvoRioLeistungen()
        {
            LastError = "";
            List<OtaBelvoRioLeistungenStruct> lResult = new List<OtaBelvoRioLeistungenStruct>();
            SortedDictionary<string, OtaBelvoRioLeistungenStruct> sdKeys = new SortedDictionary<string, OtaBelvoRioLeistungenStruct>();
            OtaBelvoRioLeistungenStruct omigs = null;

            OTA_ReadRQ.OTA_ReadRQ rq = new OTA_ReadRQ.OTA_ReadRQ();
            // Target is written only because TargetSpecified is true.
            rq.Target = OTA_ReadRQ.OTA_ReadRQTarget.Production;
            rq.TargetSpecified = true;
            rq.TimeStampSpecified = false;
            rq.Version = (decimal)1.007;
            rq.POS = new OTA_ReadRQ.SourceType[1];
            rq.POS[0] = new OTA_ReadRQ.SourceType();
            rq.POS[0].ERSP_UserID = Login.ERSP_UserID;
            rq.POS[0].TerminalID = Login.TerminalID;
            rq.POS[0].AgentDutyCode = Login.AgentDutyCode;
            rq.POS[0].RequestorID = new OTA_ReadRQ.SourceTypeRequestorID();
            rq.POS[0].RequestorID.ID_Context = Login.HotelID;
            rq.POS[0].RequestorID.MessagePassword = Login.Password;


            StringWriter sw1 = new StringWriter();
            XmlSerializer xr1 = new XmlSerializer(rq.GetType());
            xr1.Serialize(sw1, rq);
            string sXML1 = sw1.ToString();
            // doRequest does this rename as well; doing it first leaves nothing for its pass.
            sXML1 = sXML1.Replace("ID_Context", "ID");
            OtaBelvoRioRequestReturn rr = doRequest(sXML1, false);

            // The reply is read with the OTA_NotifReportRQ classes, so it must have that report's
            // shape to deserialize.
            OTA_NotifReportRQ.OTA_NotifReportRQ ores = new OTA_NotifReportRQ.OTA_NotifReportRQ();
            TextReader tr = new StringReader(rr.Result);
            XmlSerializer xs = new XmlSerializer(ores.GetType());

            try
            {
                ores = (OTA_NotifReportRQ.OTA_NotifReportRQ)xs.Deserialize(tr);
                if (ores.NotifDetails != null)
                {
                    // There are no null checks below NotifDetails. A reply lacking
                    // HotelNotifReport or RateAmountMessages throws and ends in the catch.
                    foreach (OTA_NotifReportRQ.RateAmountMessageType x in ores.NotifDetails.HotelNotifReport.RateAmountMessages.RateAmountMessage)
                    {
                        OTA_NotifReportRQ.StatusApplicationControlType sac = x.StatusApplicationControl;
                        if (sac.IsRoom)
                        {
                            // The key joins InvCode and RatePlanCode with |, as in DZ|STD|STD. A
                            // repeated key changes nothing, so the first entry's RatePlanCategory
                            // is the one kept.
                            string key = sac.InvCode + "|" + sac.RatePlanCode + "|" + sac.RatePlanCode;
                            if (sdKeys.ContainsKey(key))
                            {
                                omigs = sdKeys[key];
                            }
                            else
                            {
                                omigs = new OtaBelvoRioLeistungenStruct();
                                omigs.HotelID = Login.HotelID;
                                omigs.InvCode = sac.InvCode;
                                omigs.RatePlanCategory = sac.RatePlanCategory;
                                omigs.RatePlanCode = sac.RatePlanCode;
                                sdKeys.Add(key, omigs);
                            }
                        }
                    }

                    foreach (KeyValuePair<string, OtaBelvoRioLeistungenStruct> x in sdKeys)
                    {
                        lResult.Add(x.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex.ToString();
            }


            return lResult;
        }

        /// <summary>
        /// Sends the same read as listOtaBelvoRioLeistungen, but keeps each distinct InvCode of
        /// room items as both key and value. A failure sets LastError and returns the entries
        /// collected so far, in no particular order.
        /// </summary>
        public Hashtable listKategorien()
        {
            LastError = "";
            Hashtable htResult = new Hashtable();

            OTA_ReadRQ.OTA_ReadRQ rq = new OTA_ReadRQ.OTA_ReadRQ();
            rq.Target = OTA_ReadRQ.OTA_ReadRQTarget.Production;
            rq.TargetSpecified = true;
            rq.TimeStampSpecified = false;
            rq.Version = (decimal)1.007;
            rq.POS = new OTA_ReadRQ.SourceType[1];
            rq.POS[0] = new OTA_ReadRQ.SourceType();
            rq.POS[0].ERSP_UserID = Login.ERSP_UserID;
            rq.POS[0].TerminalID = Login.TerminalID;
            rq.POS[0].AgentDutyCode = Login.AgentDutyCode;
            rq.POS[0].RequestorID = new OTA_ReadRQ.SourceTypeRequestorID();
            rq.POS[0].RequestorID.ID_Context = Login.HotelID;
            rq.POS[0].RequestorID.MessagePassword = Login.Password;


            StringWriter sw1 = new StringWriter();
            XmlSerializer xr1 = new XmlSerializer(rq.GetType());
            xr1.Serialize(sw1, rq);
            string sXML1 = sw1.ToString();
            sXML1 = sXML1.Replace("ID_Context", "ID");
            OtaBelvoRioRequestReturn rr = doRequest(sXML1, false);

            OTA_NotifReportRQ.OTA_NotifReportRQ ores = new OTA_NotifReportRQ.OTA_NotifReportRQ();
            TextReader tr = new StringReader(rr.Result);
            XmlSerializer xs = new XmlSerializer(ores.GetType());

            try
            {
                ores = (OTA_NotifReportRQ.OTA_NotifReportRQ)xs.Deserialize(tr);
                if (ores.NotifDetails != null)
                {
                    foreach (OTA_NotifReportRQ.RateAmountMessageType x in ores.NotifDetails.HotelNotifReport.RateAmountMessages.RateAmountMessage)
                    {
                        OTA_NotifReportRQ.StatusApplicationControlType sac = x.StatusApplicationControl;
                        if (sac.IsRoom)
                        {
                            string key = sac.InvCode;
                            if (!htResult.ContainsKey(key))
                            {
                                htResult.Add(key, sac.InvCode);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex.ToString();
            }


            return htResult;
        }

        /// <summary>
        /// Sends the same read again and collects each distinct RatePlanCode of room items as key
        /// and value. Error handling works the same way as in listKategorien.
        /// </summary>
        public Hashtable listRaten()
        {
            LastError = "";
            Hashtable htResult = new Hashtable();

            OTA_ReadRQ.OTA_ReadRQ rq = new OTA_ReadRQ.OTA_ReadRQ();
            rq.Target = OTA_ReadRQ.OTA_ReadRQTarget.Production;
            rq.TargetSpecified = true;
            rq.TimeStampSpecified = false;
            rq.Version = (decimal)1.007;
            rq.POS = new OTA_ReadRQ.SourceType[1];
            rq.POS[0] = new OTA_ReadRQ.SourceType();
            rq.POS[0].ERSP_UserID = Login.ERSP_UserID;
            rq.POS[0].TerminalID = Login.TerminalID;
            rq.POS[0].AgentDutyCode = Login.AgentDutyCode;
            rq.POS[0].RequestorID = new OTA_ReadRQ.SourceTypeRequestorID();
            rq.POS[0].RequestorID.ID_Context = Login.HotelID;
            rq.POS[0].RequestorID.MessagePassword = Login.Password;


            StringWriter sw1 = new StringWriter();
            XmlSerializer xr1 = new XmlSerializer(rq.GetType());
            xr1.Serialize(sw1, rq);
            string sXML1 = sw1.ToString();
            sXML1 = sXML1.Replace("ID_Context", "ID");
            OtaBelvoRioRequestReturn rr = doRequest(sXML1, false);

            OTA_NotifReportRQ.OTA_NotifReportRQ ores = new OTA_NotifReportRQ.OTA_NotifReportRQ();
            TextReader tr = new StringReader(rr.Result);
            XmlSerializer xs = new XmlSerializer(ores.GetType());

            try
            {
                ores = (OTA_NotifReportRQ.OTA_NotifReportRQ)xs.Deserialize(tr);
                if (ores.NotifDetails != null)
                {
                    foreach (OTA_NotifReportRQ.RateAmountMessageType x in ores.NotifDetails.HotelNotifReport.RateAmountMessages.RateAmountMessage)
                    {
                        OTA_NotifReportRQ.StatusApplicationControlType sac = x.StatusApplicationControl;
                        if (sac.IsRoom)
                        {
                            string key = sac.RatePlanCode;
                            if (!htResult.ContainsKey(key))
                            {
                                htResult.Add(key, sac.RatePlanCode);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex.ToString();
            }


            return htResult;
        }

        /// <summary>
        /// Sets one restriction status for the mapping's room code and rate from dtVon to dtBis. It
        /// returns true when doRequest reported no error, which covers only the transport: an error
        /// in the reply body still returns true.
        /// </summary>
        public bool setBuchungsraten(OtaTomasMappingStruct otms, DateTime dtVon, DateTime dtBis, OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus status)
        {
            LastError = "";
            bool bResult = true;

            OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQ rq = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQ();
            rq.Target = OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQTarget.Production;
            rq.TimeStampSpecified = false;
            rq.Version = (decimal)1.000;
            rq.POS = new OTA_HotelBookingRuleNotifRQ.SourceType[1];
            rq.POS[0] = new OTA_HotelBookingRuleNotifRQ.SourceType();
            rq.POS[0].ERSP_UserID = Login.ERSP_UserID;
            rq.POS[0].TerminalID = Login.TerminalID;
            rq.POS[0].AgentDutyCode = Login.AgentDutyCode;
            rq.POS[0].RequestorID = new OTA_HotelBookingRuleNotifRQ.SourceTypeRequestorID();
            rq.POS[0].RequestorID.ID_Context = Login.HotelID;
            rq.POS[0].RequestorID.MessagePassword = Login.Password;

            rq.RuleMessages = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessages();
            // The hotel code comes from the mapping, while the POS credentials come from the
            // login.
            rq.RuleMessages.HotelCode = otms.HotelID;
            rq.RuleMessages.RuleMessage = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage[1];
            rq.RuleMessages.RuleMessage[0] = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage();
            rq.RuleMessages.RuleMessage[0].StatusApplicationControl = new OTA_HotelBookingRuleNotifRQ.StatusApplicationControlType();
            rq.RuleMessages.RuleMessage[0].StatusApplicationControl.RatePlanCode = otms.Rate;
            rq.RuleMessages.RuleMessage[0].StatusApplicationControl.InvCode = otms.InvCode;

            rq.RuleMessages.RuleMessage[0].BookingRules = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule[1];
            rq.RuleMessages.RuleMessage[0].BookingRules[0] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();

            rq.RuleMessages.RuleMessage[0].BookingRules[0].Start = string.Format("{0:0000}-{1:00}-{2:00}", dtVon.Year, dtVon.Month, dtVon.Day);
            rq.RuleMessages.RuleMessage[0].BookingRules[0].End = string.Format("{0:0000}-{1:00}-{2:00}", dtBis.Year, dtBis.Month, dtBis.Day);

            rq.RuleMessages.RuleMessage[0].BookingRules[0].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();
            rq.RuleMessages.RuleMessage[0].BookingRules[0].RestrictionStatus.Status = status;
            // Without StatusSpecified set to true, XmlSerializer leaves the status out.
            rq.RuleMessages.RuleMessage[0].BookingRules[0].RestrictionStatus.StatusSpecified = true;

            StringWriter sw1 = new StringWriter();
            XmlSerializer xr1 = new XmlSerializer(rq.GetType());
            xr1.Serialize(sw1, rq);
            string sXML1 = sw1.ToString();
            sXML1 = sXML1.Replace("ID_Context", "ID");


            if (!doRequest(sXML1, false).Erroneous)
            {
                bResult = true;
            }
            else
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// For each rate code in sAdditionalRates, requests the booking rules for the mapping's
        /// room code and that rate, and maps the rate code to a day-to-status Hashtable. If parsing
        /// a rate's reply throws, that rate is left out and its text goes to LastError, which a
        /// later failure overwrites.
        /// </summary>
        public Hashtable getBuchungsraten(OtaTomasMappingStruct otms, List<string> sAdditionalRates, DateTime von, DateTime bis)
        {
            LastError = "";
            Hashtable htResult = new Hashtable();

            Hashtable htRate = null;

            // One request object serves every rate. Each pass reassigns every field it uses, so
            // nothing carries over from the previous rate.
            OTA_HotelBookingRuleRQ.OTA_HotelBookingRuleRQ hbr = new OTA_HotelBookingRuleRQ.OTA_HotelBookingRuleRQ();
            foreach (string s in sAdditionalRates)
            {
                htRate = new Hashtable();

                hbr.Target = OTA_HotelBookingRuleRQ.OTA_HotelBookingRuleRQTarget.Production;
                hbr.TargetSpecified = true;
                hbr.TimeStampSpecified = false;
                hbr.Version = (decimal)1.000;
                hbr.POS = new OTA_HotelBookingRuleRQ.SourceType[1];
                hbr.POS[0] = new OTA_HotelBookingRuleRQ.SourceType();
                hbr.POS[0].ERSP_UserID = Login.ERSP_UserID;
                hbr.POS[0].TerminalID = Login.TerminalID;
                hbr.POS[0].AgentDutyCode = Login.AgentDutyCode;
                hbr.POS[0].RequestorID = new OTA_HotelBookingRuleRQ.SourceTypeRequestorID();
                hbr.POS[0].RequestorID.ID_Context = Login.HotelID;
                hbr.POS[0].RequestorID.MessagePassword = Login.Password;
                hbr.RuleMessage = new OTA_HotelBookingRuleRQ.OTA_HotelBookingRuleRQRuleMessage();
                hbr.RuleMessage.StatusApplication = new OTA_HotelBookingRuleRQ.OTA_HotelBookingRuleRQRuleMessageStatusApplication();
                hbr.RuleMessage.StatusApplication.InvCode = otms.InvCode;
                hbr.RuleMessage.StatusApplication.RatePlanCode = s;


                StringWriter sw1 = new StringWriter();
                XmlSerializer xr1 = new XmlSerializer(hbr.GetType());
                xr1.Serialize(sw1, hbr);
                string sXML1 = sw1.ToString();
                sXML1 = sXML1.Replace("ID_Context", "ID");

                OtaBelvoRioRequestReturn rr = doRequest(sXML1, false);
                string sResult = rr.Result;


                OTA_HotelBookingRuleRS.OTA_HotelBookingRuleRS res = new OTA_HotelBookingRuleRS.OTA_HotelBookingRuleRS();
                TextReader tr = new StringReader(sResult);
                XmlSerializer xs = new XmlSerializer(res.GetType());

                try
                {
                    res = (OTA_HotelBookingRuleRS.OTA_HotelBookingRuleRS)xs.Deserialize(tr);
                    if (res != null)
                    {
                        // Only the response's second child is examined, and its runtime type name
                        // picks the branch. A reply with fewer than two items throws
                        // IndexOutOfRangeException, and that rate is left out through the catch.
                        string sKlasse = res.Items[1].GetType().ToString();
                        if (sKlasse.Equals("OTA_HotelBookingRuleRS.WarningsType"))
                        {
                            OTA_HotelBookingRuleRS.WarningsType wt = (OTA_HotelBookingRuleRS.WarningsType)res.Items[1];
                            // Only the first warning's ShortText is checked. Any other warning
                            // leaves the table empty, but the rate is still added with that empty
                            // table.
                            if (wt.Warning[0].ShortText.Equals("No Results"))
                            {
                                DateTime startdate = von;
                                DateTime enddate = bis;

                                // "No Results" marks every day the helper yields from von to bis
                                // as Open.
                                foreach (DateTime day in myAccomodation.Util.EachDay(startdate, enddate))
                                {
                                    htRate.Add(day, OTA_HotelBookingRuleRS.AvailabilityStatusType.Open);
                                }
                            }
                        }
                        else
                        {
                            if (sKlasse.Equals("OTA_HotelBookingRuleRS.OTA_HotelBookingRuleRSRuleMessage"))
                            {
                                OTA_HotelBookingRuleRS.OTA_HotelBookingRuleRSRuleMessage rm = (OTA_HotelBookingRuleRS.OTA_HotelBookingRuleRSRuleMessage)res.Items[1];
                                if (rm != null)
                                {
                                    OTA_HotelBookingRuleRS.BookingRulesTypeBookingRule[] ss = rm.BookingRules;
                                    if (ss != null)
                                    {
                                        foreach (OTA_HotelBookingRuleRS.BookingRulesTypeBookingRule ssi in ss)
                                        {
                                            DateTime dtStart = DateTime.Parse(ssi.Start);
                                            DateTime dtEnd = DateTime.Parse(ssi.End);
                                            // A rule without a specified restriction status counts
                                            // as Open.
                                            OTA_HotelBookingRuleRS.AvailabilityStatusType ast = OTA_HotelBookingRuleRS.AvailabilityStatusType.Open;
                                            if ((ssi.RestrictionStatus != null) && (ssi.RestrictionStatus.StatusSpecified))
                                            {
                                                ast = ssi.RestrictionStatus.Status;
                                            }

                                            foreach (DateTime dtDay in myAccomodation.Util.EachDay(dtStart, dtEnd))
                                            {
                                                try
                                                {
                                                    // Overlapping rules do not overwrite each other: the
                                                    // first rule covering a day decides that day. Any
                                                    // exception while adding one day is swallowed.
                                                    if (!htRate.ContainsKey(dtDay))
                                                    {
                                                        htRate.Add(dtDay, ast);
                                                    }
                                                }
                                                catch (Exception)
                                                { }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Add throws if sAdditionalRates repeats a rate code. The catch then writes
                    // LastError, and the first table for that code stays.
                    htResult.Add(s, htRate);

                }
                catch (Exception ex)
                {
                    LastError = ex.ToString();
                }

            }


            return htResult;
        }

        /// <summary>
        /// Sends a reservation read for a fixed hotel code written in the source, not the login's,
        /// and returns the raw reply. It goes to the reservations endpoint, so it is never logged.
        /// </summary>
        public OtaBelvoRioRequestReturn getBuchungenTest(DateTime dtVon, DateTime dtBis)
        {
            OTA_ReadRQ.OTA_ReadRQ rq = new OTA_ReadRQ.OTA_ReadRQ();
            rq.Target = OTA_ReadRQ.OTA_ReadRQTarget.Production;
            rq.TargetSpecified = true;
            rq.TimeStampSpecified = false;
            rq.Version = (decimal)1.007;
            rq.POS = new OTA_ReadRQ.SourceType[1];
            rq.POS[0] = new OTA_ReadRQ.SourceType();
            rq.POS[0].ERSP_UserID = Login.ERSP_UserID;
            rq.POS[0].TerminalID = Login.TerminalID;
            rq.POS[0].AgentDutyCode = Login.AgentDutyCode;
            rq.POS[0].RequestorID = new OTA_ReadRQ.SourceTypeRequestorID();
            rq.POS[0].RequestorID.ID_Context = Login.HotelID;
            rq.POS[0].RequestorID.MessagePassword = Login.Password;
            rq.ReadRequests = new OTA_ReadRQ.OTA_ReadRQReadRequests();
            rq.ReadRequests.Items = new object[1];
            OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest hrr = new OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest();
            hrr.HotelCode = "YOUR_TEST_HOTEL_CODE";
            hrr.Verification = new OTA_ReadRQ.VerificationType();
            hrr.Verification.ReservationTimeSpan = new OTA_ReadRQ.VerificationTypeReservationTimeSpan();
            hrr.Verification.ReservationTimeSpan.Start = string.Format("{0:0000}-{1:00}-{2:00}", dtVon.Year, dtVon.Month, dtVon.Day);
            hrr.Verification.ReservationTimeSpan.End = string.Format("{0:0000}-{1:00}-{2:00}", dtBis.Year, dtBis.Month, dtBis.Day);
            rq.ReadRequests.Items[0] = hrr;


            StringWriter sw1 = new StringWriter();
            XmlSerializer xr1 = new XmlSerializer(rq.GetType());
            xr1.Serialize(sw1, rq);
            string sXML1 = sw1.ToString();
            sXML1 = sXML1.Replace("ID_Context", "ID");

            return doRequest(sXML1, true);
        }

        /// <summary>
        /// Imports reservations changed since dtLast into the local booking, person and service
        /// tables for one client. Each reservation is matched by hotel code and reservation ID.
        /// New, changed and cancelled ones are saved with a work status for later handling;
        /// unchanged ones are skipped. It returns the read's error texts and moves dtLast forward
        /// only when there were none.
        /// </summary>
        public List<string> getBuchungen(database db, int mandantId, BackgroundWorker bw, int anzahlMandanten, ref DateTime dtLast)
        {
            List<string> sResult = new List<string>();


            // The window starts one second after the last successful read and ends now.
            DateTime dtVon = dtLast.AddSeconds(1.0);
            DateTime dtBis = DateTime.Now;
            // Days counts whole days only: a gap of 31 days and some hours is not capped, while 32
            // days sets dtBis to dtVon plus 31 days, and the next call continues from there.
            if (dtBis.Subtract(dtVon).Days > 31)
            {
                dtBis = dtVon.AddDays(31.0);
            }

            OtaTomasBuchungenBean otbb = new OtaTomasBuchungenBean(db);
            OtaTomasPersonsBean otpb = new OtaTomasPersonsBean(db);
            OtaTomasServicesBean otsb = new OtaTomasServicesBean(db);
            OtaTomasMappingBean otmb = new OtaTomasMappingBean(db);

            OtaTomasBuchungenStruct otbs = null;
            OtaTomasPersonsStruct otps = null;
            OtaTomasServicesStruct otss = null;

            OtaBelvoRioBuchungenStruct bs = getBuchungen(dtVon, dtBis);
            if ((bs != null) && (bs.listBuchungen.Count > 0))
            {
                foreach (OtaBelvoRioBuchungStruct ms in bs.listBuchungen)
                {
                    bool bDateError = false;

                    otbs = new OtaTomasBuchungenStruct();
                    // Ids of zero stand for a new record. For a known reservation they are
                    // replaced by the stored ids below.
                    otbs.BelegungId = 0;
                    otbs.BuchungId = 0;
                    otbs.Buchungsdatum = ms.resID_Date;
                    otbs.Status4Show = Constants.OTA_STATUS_OPEN;
                    otbs.Status4Work = 0;
                    otbs.Id = 0;

                    otbs.Anrede = ms.anrede;
                    otbs.EMail = ms.email;
                    // A missing country becomes an empty string. The other address fields are
                    // copied as they are, nulls included.
                    otbs.Landcode = (ms.land != null) ? ms.land : "";
                    otbs.Nachname = ms.nachname;
                    otbs.Ort = ms.ort;
                    otbs.Plz = ms.plz;
                    otbs.Strasse = ms.strasse;
                    otbs.Vorname = ms.vorname;

                    otbs.Lastchange = ms.lastmodeTime;
                    otbs.ResidDate = ms.resID_Date;
                    otbs.ResidContext = ms.resID_SourceContext;
                    otbs.ResidSource = ms.resID_Source;
                    otbs.ResidValue = ms.resID_value;
                    otbs.Kommentar = ms.kommentar;
                    otbs.MandantId = mandantId;
                    otbs.Firma = ms.firma;

                    // Status CO marks a cancellation, dated by the last modification time. Any
                    // other status is stored as valid with the minimum date as cancel date.
                    if (ms.resStatus.Equals("CO"))
                    {
                        otbs.Stornodatum = ms.lastmodeTime;
                        otbs.Status = Constants.STATUS_STORNIERT;

                    }
                    else
                    {
                        otbs.Stornodatum = myAccomodation.Util.getMinDate();
                        otbs.Status = Constants.STATUS_GUELTIG;
                    }

                    otbs.Rate = ms.rate;
                    otbs.Ratecat = ms.rateCat;
                    otbs.Description = ms.description;
                    otbs.Invcode = ms.invcode;
                    // The service id comes from the mapping for hotel, room code and rate, or is 0
                    // when none matches. For a changed booking the stored id replaces it below.
                    OtaTomasMappingStruct otms = otmb.getMapping(ms.hotelcode, ms.invcode, ms.rate);
                    if (otms != null)
                    {
                        otbs.LeistungId = otms.Leistungid;
                    }
                    else
                    {
                        otbs.LeistungId = 0;
                    }

                    otbs.Hotelcode = ms.hotelcode;
                    otbs.Brandcode = ms.brandcode;
                    otbs.Brandname = ms.brandname;
                    otbs.AnzahlLeistungen = ms.anzahl;
                    try
                    {
                        // Rounds to two decimals by formatting and parsing back in the current
                        // culture, so 123.456 becomes 123.46. A FormatException gives 0.
                        otbs.Betrag = double.Parse(string.Format("{0:0.00}", ms.betrag));
                    }
                    catch (FormatException)
                    {
                        otbs.Betrag = 0.0;
                    }
                    otbs.Waehrung = ms.waehrung;
                    // A start or end that does not parse as a date skips the reservation entirely.
                    // It is not saved and adds nothing to the errors.
                    try
                    {
                        otbs.Ende = DateTime.Parse(ms.ende);
                        otbs.Start = DateTime.Parse(ms.start);
                    }
                    catch (FormatException)
                    {
                        bDateError = true;
                    }

                    if (!bDateError)
                    {
                        // The stored record, if any, is found by hotel code and reservation ID
                        // value.
                        OtaTomasBuchungenStruct otbsOld = otbb.get(otbs.Hotelcode, otbs.ResidValue);
                        bool bFullSave = false;
                        if (otbs.Status == Constants.STATUS_GUELTIG)
                        {
                            if (otbsOld != null)
                            {
                                otbs.Id = otbsOld.Id;

                                // Last-modified times are compared as short date plus long time,
                                // so times within the same second, such as 13:05:07.4 and
                                // 13:05:07.9, count as equal. Equal times mean the reservation is
                                // already stored, and nothing is saved.
                                string sLstchgOld = otbsOld.Lastchange.ToShortDateString() + " " + otbsOld.Lastchange.ToLongTimeString();
                                string sLstchgNew = otbs.Lastchange.ToShortDateString() + " " + otbs.Lastchange.ToLongTimeString();
                                if (!sLstchgOld.Equals(sLstchgNew))
                                {
                                    otbs.Status4Work = Constants.OTA_STATUS_CHANGE_TODO;
                                    otbs.Status4Show = Constants.OTA_STATUS_OPEN;
                                    // Copies the stored booking, allocation and service ids, so
                                    // later processing updates the existing local booking instead
                                    // of creating another.
                                    otbs.BelegungId = otbsOld.BelegungId;
                                    otbs.BuchungId = otbsOld.BuchungId;
                                    otbs.LeistungId = otbsOld.LeistungId;
                                    bFullSave = true;
                                }
                            }
                            else
                            {
                                otbs.Status4Work = Constants.OTA_STATUS_NEW_TOINSERT;
                                otbs.Status4Show = Constants.OTA_STATUS_OPEN;
                                bFullSave = true;
                            }
                        }
                        else
                        {
                            if (otbsOld != null)
                            {
                                otbs.Id = otbsOld.Id;
                                string sLstchgOld = otbsOld.Lastchange.ToShortDateString() + " " + otbsOld.Lastchange.ToLongTimeString();
                                string sLstchgNew = otbs.Lastchange.ToShortDateString() + " " + otbs.Lastchange.ToLongTimeString();
                                if (!sLstchgOld.Equals(sLstchgNew))
                                {
                                    otbs.Status4Work = Constants.OTA_STATUS_STORNO_TODO;
                                    otbs.Status4Show = Constants.OTA_STATUS_OPEN;
                                    otbs.BelegungId = otbsOld.BelegungId;
                                    otbs.BuchungId = otbsOld.BuchungId;
                                    otbs.LeistungId = otbsOld.LeistungId;
                                    bFullSave = true;
                                }
                            }
                            else
                            {
                                // A cancellation never seen before is still saved with the cancel
                                // work status.
                                otbs.Status4Work = Constants.OTA_STATUS_STORNO_TODO;
                                otbs.Status4Show = Constants.OTA_STATUS_OPEN;
                                bFullSave = true;
                            }
                        }

                        if (bFullSave)
                        {
                            // Persons and services are rewritten only when the booking itself
                            // saved.
                            if (otbb.save(otbs))
                            {
                                // Existing persons are first marked deleted. Each incoming person
                                // then reuses the deleted record that getDeleted returns for this
                                // booking and age, or gets a new one. Persons no longer in the
                                // reservation stay marked deleted.
                                otpb.markAsDeleted(otbs.Id);

                                foreach (OtaBelvoRioBuchungenPersonStruct p in ms.listPersonenInBuchung)
                                {
                                    otps = otpb.getDeleted(otbs.Id, p.alter);
                                    if (otps == null)
                                    {
                                        otps = new OtaTomasPersonsStruct();
                                        otps.Id = 0;
                                        otps.ParentId = otbs.Id;
                                    }

                                    otps.PersonAlter = p.alter;
                                    otps.AnzPers = p.anzahl;
                                    otps.Lastchange = ms.lastmodeTime;
                                    otps.Status = Constants.STATUS_GUELTIG;

                                    otpb.save(otps);
                                }

                                // Services are rewritten the same way, matched by their RPH number
                                // instead of age.
                                otsb.markAsDeleted(otbs.Id);

                                foreach (OtaBelvoRioBuchungenLeistungStruct g in ms.listLeistungen)
                                {
                                    int RPH = 0;
                                    try
                                    {
                                        // A service RPH that is not an integer is treated as 0.
                                        RPH = int.Parse(g.rph_id);
                                    }
                                    catch (FormatException)
                                    { }

                                    otss = otsb.getDeleted(otbs.Id, RPH);
                                    if (otss == null)
                                    {
                                        otss = new OtaTomasServicesStruct();
                                        otss.Id = 0;
                                        otss.ParentId = otbs.Id;
                                    }
                                    otss.Lastchange = ms.lastmodeTime;
                                    otss.MandantId = mandantId;
                                    otss.Rphid = RPH;
                                    otss.Berechnung = g.berechnung;
                                    otss.Bezeichnung = g.leistung;
                                    try
                                    {
                                        // Same two-decimal rounding as the booking amount; a
                                        // FormatException gives 0.
                                        otss.Betrag = double.Parse(string.Format("{0:0.00}", g.betrag));
                                    }
                                    catch (FormatException)
                                    {
                                        otss.Betrag = 0.0;
                                    }
                                    otss.Status = Constants.STATUS_GUELTIG;

                                    otsb.save(otss);
                                }
                            }
                        }
                    }
                }
            }

            // Errors of the read are returned, and dtLast only advances to dtBis when none were
            // collected, so a failed window is read again on the next call.
            if (bs != null)
            {
                foreach (string sErr in bs.errors)
                {
                    sResult.Add(sErr);
                }
            }
            if (sResult.Count == 0)
            {
                dtLast = dtBis;
            }
            return sResult;
        }

        /// <summary>
        /// This reads reservations in the date window from the reservations endpoint and flattens
        /// each into an OtaBelvoRioBuchungStruct. Hub errors and parse failures go to oms.errors
        /// instead of being thrown.
        /// </summary>
        public OtaBelvoRioBuchungenStruct getBuchungen(DateTime dtVon, DateTime dtBis)
        {
            // Filled as the reply is walked. Reservations added before an exception stay in the
            // list, and the exception text is appended to errors.
            OtaBelvoRioBuchungenStruct oms = new OtaBelvoRioBuchungenStruct();
            OtaBelvoRioBuchungStruct omsBuchung = null;

            OTA_ReadRQ.OTA_ReadRQ rq = new OTA_ReadRQ.OTA_ReadRQ();
            rq.Target = OTA_ReadRQ.OTA_ReadRQTarget.Production;
            rq.TargetSpecified = true;
            rq.TimeStampSpecified = false;
            rq.Version = (decimal)1.007;
            rq.POS = new OTA_ReadRQ.SourceType[1];
            rq.POS[0] = new OTA_ReadRQ.SourceType();
            rq.POS[0].ERSP_UserID = Login.ERSP_UserID;
            rq.POS[0].TerminalID = Login.TerminalID;
            rq.POS[0].AgentDutyCode = Login.AgentDutyCode;
            rq.POS[0].RequestorID = new OTA_ReadRQ.SourceTypeRequestorID();
            rq.POS[0].RequestorID.ID_Context = Login.HotelID;
            rq.POS[0].RequestorID.MessagePassword = Login.Password;
            rq.ReadRequests = new OTA_ReadRQ.OTA_ReadRQReadRequests();
            rq.ReadRequests.Items = new object[1];
            OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest hrr = new OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest();
            // Unlike getBuchungenTest, the hotel code here comes from the login.
            hrr.HotelCode = Login.HotelID;
            hrr.Verification = new OTA_ReadRQ.VerificationType();
            hrr.Verification.ReservationTimeSpan = new OTA_ReadRQ.VerificationTypeReservationTimeSpan();
            // Only the date parts are sent, so times in dtVon and dtBis are dropped. Successive
            // calls from getBuchungen overlap on the boundary day and depend on the last-modified
            // comparison to skip reservations already stored.
            hrr.Verification.ReservationTimeSpan.Start = string.Format("{0:0000}-{1:00}-{2:00}", dtVon.Year, dtVon.Month, dtVon.Day);
            hrr.Verification.ReservationTimeSpan.End = string.Format("{0:0000}-{1:00}-{2:00}", dtBis.Year, dtBis.Month, dtBis.Day);
            rq.ReadRequests.Items[0] = hrr;

            StringWriter sw1 = new StringWriter();
            XmlSerializer xr1 = new XmlSerializer(rq.GetType());
            xr1.Serialize(sw1, rq);
            string sXML1 = sw1.ToString();
            sXML1 = sXML1.Replace("ID_Context", "ID");

            // A failed request puts exception text in Result, which fails to deserialize below and
            // ends up in errors.
            OtaBelvoRioRequestReturn rr = doRequest(sXML1, true);
            if (rr != null)
            {
                OTA_ResRetrieveRS.OTA_ResRetrieveRS res = new OTA_ResRetrieveRS.OTA_ResRetrieveRS();
                TextReader tr = new StringReader(rr.Result);
                XmlSerializer xs = new XmlSerializer(res.GetType());

                try
                {
                    res = (OTA_ResRetrieveRS.OTA_ResRetrieveRS)xs.Deserialize(tr);
                    if (res.Items != null)
                    {
                        foreach (object r in res.Items)
                        {
                            Type tObj = r.GetType();
                            // Items mixes several element classes, so the switch picks the
                            // handling by the runtime class name.
                            switch (tObj.Name)
                            {
                                case "SuccessType":
                                    //Wird nicht benoetigt
                                    break;
                                case "ErrorsType":
                                    OTA_ResRetrieveRS.ErrorsType et = (OTA_ResRetrieveRS.ErrorsType)r;
                                    foreach (OTA_ResRetrieveRS.ErrorType eti in et.Error)
                                    {
                                        // Each hub error becomes one text of the form Code:
                                        // ShortText (Status).
                                        oms.errors.Add(string.Format("{0}: {1} ({2})", eti.Code, eti.ShortText, eti.Status));
                                    }

                                    break;
                                case "WarningsType":
                                    OTA_ResRetrieveRS.WarningsType wt = (OTA_ResRetrieveRS.WarningsType)r;
                                    // Warnings add nothing to errors, so a "No Results" reply
                                    // yields an empty list and no errors.
                                    foreach (OTA_ResRetrieveRS.WarningType wty in wt.Warning)
                                    {
                                        if (wty.ShortText.Equals("No Results"))
                                        {
                                            break;
                                        }
                                    }
                                    break;

                                case "OTA_ResRetrieveRSReservationsList":
                                    foreach (OTA_ResRetrieveRS.HotelReservationType htt in ((OTA_ResRetrieveRS.OTA_ResRetrieveRSReservationsList)r).Items)
                                    {
                                        omsBuchung = new OtaBelvoRioBuchungStruct();

                                        // Without a specified time, lastmodeTime keeps the
                                        // struct's default value.
                                        if (htt.LastModifyDateTimeSpecified)
                                        {
                                            omsBuchung.lastmodeTime = htt.LastModifyDateTime;
                                        }

                                        omsBuchung.resStatus = htt.ResStatus;

                                        if ((htt.RoomStays != null) && (htt.RoomStays.Length > 0))
                                        {
                                            // Only the first room stay, room type and room rate
                                            // are read. Hotel code, dates and guest counts come
                                            // from that stay.
                                            OTA_ResRetrieveRS.RoomStaysTypeRoomStay rtr = htt.RoomStays[0];
                                            omsBuchung.hotelcode = rtr.BasicPropertyInfo.HotelCode;
                                            omsBuchung.brandcode = rtr.BasicPropertyInfo.BrandCode;
                                            omsBuchung.brandname = rtr.BasicPropertyInfo.BrandName;
                                            if ((rtr.RoomTypes != null) && (rtr.RoomTypes.Length > 0))
                                            {
                                                OTA_ResRetrieveRS.RoomTypeType rtt = rtr.RoomTypes[0];
                                                if (rtt.IsRoomSpecified)
                                                {
                                                    if (rtt.IsRoom)
                                                    {
                                                        omsBuchung.invcode = rtt.RoomTypeCode;
                                                        try
                                                        {
                                                            // A NumberOfUnits that is not an integer counts as
                                                            // one unit. A null value throws
                                                            // ArgumentNullException, which only the outer catch
                                                            // handles, and that stops reading the remaining
                                                            // reservations.
                                                            omsBuchung.anzahl = int.Parse(rtt.NumberOfUnits);
                                                        }
                                                        catch (FormatException)
                                                        {
                                                            omsBuchung.anzahl = 1;
                                                        }

                                                    }
                                                }
                                            }


                                            if ((rtr.RoomRates != null) && (rtr.RoomRates.Length > 0))
                                            {
                                                OTA_ResRetrieveRS.RoomRateType rrt = rtr.RoomRates[0];
                                                omsBuchung.waehrung = rrt.Total.CurrencyCode;
                                                // Adds to the struct's starting value, so with one
                                                // room rate it equals that rate's total after tax.
                                                omsBuchung.betrag = omsBuchung.betrag + rrt.Total.AmountAfterTax;
                                                omsBuchung.rate = (rrt.RatePlanCode != null) ? rrt.RatePlanCode : "";
                                                omsBuchung.rateCat = (rrt.RatePlanCategory != null) ? rrt.RatePlanCategory : "";
                                            }

                                            // Each guest count becomes a person entry, with a
                                            // missing age stored as -1. If count or age fails to
                                            // parse, the entry keeps its default values and is
                                            // still added.
                                            foreach (OTA_ResRetrieveRS.GuestCountTypeGuestCount gp in rtr.GuestCounts.GuestCount)
                                            {
                                                OtaBelvoRioBuchungenPersonStruct bp = new OtaBelvoRioBuchungenPersonStruct();
                                                try
                                                {
                                                    bp.anzahl = int.Parse(gp.Count);
                                                    if (gp.Age != null)
                                                    {
                                                        bp.alter = int.Parse(gp.Age);
                                                    }
                                                    else
                                                    {
                                                        bp.alter = -1;
                                                    }
                                                }
                                                catch (FormatException)
                                                { }
                                                omsBuchung.listPersonenInBuchung.Add(bp);
                                            }

                                            // Start and end stay strings here; they are parsed
                                            // when filtering below and again by the importer.
                                            omsBuchung.start = rtr.TimeSpan.Start;
                                            omsBuchung.ende = rtr.TimeSpan.End;
                                        }

                                        // A service's fee amounts are summed into betrag.
                                        // berechnung takes the text of the last fee. When fees
                                        // disagree on that text an error is recorded, but the
                                        // summed amount is still used.
                                        if (htt.Services != null)
                                        foreach (OTA_ResRetrieveRS.ServicesTypeService stts in htt.Services)
                                        {
                                            OtaBelvoRioBuchungenLeistungStruct bl = new OtaBelvoRioBuchungenLeistungStruct();
                                            bl.rph_id = stts.ServiceRPH;
                                            bl.leistung = stts.ServiceInventoryCode;

                                            if (stts.ServiceDetails.Fees != null)
                                            {
                                                foreach (OTA_ResRetrieveRS.Fee fee in stts.ServiceDetails.Fees)
                                                {
                                                    bl.betrag = bl.betrag + fee.Amount;
                                                    if ((bl.berechnung != null) && (bl.berechnung.Length > 0) && (!bl.berechnung.Equals(fee.ToString())))
                                                    {
                                                        oms.errors.Add(string.Format("FEHLER: Mehrere Fees angegebenb, Berechnungsart wechselt jedoch bei Fee-Elemente in InventoryCode {0}!", bl.leistung));
                                                    }

                                                    bl.berechnung = fee.ToString();
                                                }
                                            }

                                            omsBuchung.listLeistungen.Add(bl);

                                        }

                                        // Profiles are walked in order, and every later profile
                                        // with data overwrites the name and contact fields, so the
                                        // last one wins.
                                        foreach (OTA_ResRetrieveRS.ResGuestsTypeResGuest rg in htt.ResGuests)
                                        {
                                            foreach (OTA_ResRetrieveRS.ProfilesTypeProfileInfo ptt in rg.Profiles)
                                            {
                                                if (ptt != null)
                                                {
                                                    if (ptt.Profile != null)
                                                    {
                                                        if (ptt.Profile.Customer != null)
                                                        {
                                                            if ((ptt.Profile.Customer.PersonName != null) && (ptt.Profile.Customer.PersonName.NameType != null))
                                                            {
                                                                omsBuchung.anrede = ptt.Profile.Customer.PersonName.NameType;

                                                                // Marks the first given name, which is taken as it
                                                                // is. Later names are appended after a single space,
                                                                // so "A" and "B" give "A B". The first name replaces
                                                                // any name an earlier profile set.
                                                                bool bLeerzeichen = true;
                                                                foreach (string v in ptt.Profile.Customer.PersonName.GivenName)
                                                                {
                                                                    if (!bLeerzeichen)
                                                                    {
                                                                        omsBuchung.vorname = omsBuchung.vorname + " ";
                                                                    }

                                                                    omsBuchung.vorname = bLeerzeichen ? v : omsBuchung.vorname + v;
                                                                    bLeerzeichen = false;
                                                                }

                                                                omsBuchung.nachname = ptt.Profile.Customer.PersonName.Surname;

                                                            }
                                                            else if ((ptt.Profile.Customer.ContactPerson != null) && (ptt.Profile.Customer.ContactPerson.Length > 0))
                                                            {
                                                                omsBuchung.anrede = ptt.Profile.Customer.ContactPerson[0].PersonName.NameType;

                                                                bool bLeerzeichen = true;
                                                                foreach (string v in ptt.Profile.Customer.ContactPerson[0].PersonName.GivenName)
                                                                {
                                                                    if (!bLeerzeichen)
                                                                    {
                                                                        omsBuchung.vorname = omsBuchung.vorname + " ";
                                                                    }

                                                                    omsBuchung.vorname = bLeerzeichen ? v : omsBuchung.vorname + v;
                                                                    bLeerzeichen = false;
                                                                }

                                                                omsBuchung.nachname = ptt.Profile.Customer.ContactPerson[0].PersonName.Surname;

                                                                if ((ptt.Profile.Customer.ContactPerson[0].CompanyName != null) && (ptt.Profile.Customer.ContactPerson[0].CompanyName.Length > 0))
                                                                {
                                                                    omsBuchung.firma = ptt.Profile.Customer.ContactPerson[0].CompanyName[0].CompanyShortName;
                                                                }
                                                            }

                                                            if ((ptt.Profile.Customer.Email != null) && (ptt.Profile.Customer.Email.Length > 0))
                                                            {
                                                                omsBuchung.email = ptt.Profile.Customer.Email[0].Value;
                                                            }

                                                            if ((ptt.Profile.Customer.Address != null) && (ptt.Profile.Customer.Address.Length > 0))
                                                            {
                                                                omsBuchung.ort = ptt.Profile.Customer.Address[0].CityName;
                                                                omsBuchung.land = ptt.Profile.Customer.Address[0].CountryName.Code;
                                                                omsBuchung.plz = ptt.Profile.Customer.Address[0].PostalCode;
                                                                if ((ptt.Profile.Customer.Address[0].AddressLine != null) && (ptt.Profile.Customer.Address[0].AddressLine.Length > 0))
                                                                {
                                                                    omsBuchung.strasse = ptt.Profile.Customer.Address[0].AddressLine[0];
                                                                }
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (htt.ResGlobalInfo != null)
                                        {
                                            if (htt.ResGlobalInfo.Comments != null)
                                            {
                                                foreach (OTA_ResRetrieveRS.CommentTypeComment c in htt.ResGlobalInfo.Comments)
                                                {
                                                    if (c.Items != null)
                                                    {
                                                        foreach (OTA_ResRetrieveRS.FormattedTextTextType f in c.Items)
                                                        {
                                                            // Comment texts are joined without a separator.
                                                            // Values equal to System.Object are skipped.
                                                            if ((f.Value != null) && (!f.Value.Equals("System.Object")))
                                                            {
                                                                omsBuchung.kommentar = omsBuchung.kommentar + f.Value;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            if (htt.ResGlobalInfo.HotelReservationIDs != null)
                                            {
                                                // With several reservation IDs, the last one's
                                                // values are kept.
                                                foreach (OTA_ResRetrieveRS.HotelReservationIDsTypeHotelReservationID hrid in htt.ResGlobalInfo.HotelReservationIDs)
                                                {
                                                    omsBuchung.resID_value = hrid.ResID_Value;
                                                    omsBuchung.resID_Date = hrid.ResID_Date;
                                                    omsBuchung.resID_Source = hrid.ResID_Source;
                                                    omsBuchung.resID_SourceContext = hrid.ResID_SourceContext;
                                                }
                                            }

                                           
                                         }
                                        try
                                        {
                                            // Only reservations ending today or later are
                                            // returned. An end date that does not parse drops the
                                            // reservation silently.
                                            if (DateTime.Parse(omsBuchung.ende).CompareTo(DateTime.Today) >= 0)
                                            {
                                                oms.listBuchungen.Add(omsBuchung);
                                            }
                                        }
                                        catch (FormatException)
                                        {
                                        }
                                    }

                                    break;

                                default:

                                    break;
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    oms.errors.Add(ex.ToString());
                }
            }

            return oms;
        }

        /// <summary>
        /// Reads availability messages for the date range and, for the mapping's room code, builds
        /// per rate plan a table from day to AnAbreiseStruct with minimum stay and arrival and
        /// departure flags. Several messages for the same day update one shared struct, and later
        /// values overwrite earlier ones. Exceptions for a single day are swallowed; any other
        /// exception sets LastError and returns the tables as filled so far.
        /// </summary>
        public Hashtable getKondtionen(OtaTomasMappingStruct otms, DateTime von, DateTime bis)
        {
            LastError = "";
            Hashtable htResult = new Hashtable();
            Hashtable htRate = null;

            OTA_ReadRQ.OTA_ReadRQ orq = new OTA_ReadRQ.OTA_ReadRQ();
            orq.Target = OTA_ReadRQ.OTA_ReadRQTarget.Production;
            orq.TargetSpecified = true;
            orq.TimeStampSpecified = false;
            orq.Version = (decimal)1.007;
            orq.POS = new OTA_ReadRQ.SourceType[1];
            orq.POS[0] = new OTA_ReadRQ.SourceType();
            orq.POS[0].ERSP_UserID = Login.ERSP_UserID;
            orq.POS[0].TerminalID = Login.TerminalID;
            orq.POS[0].AgentDutyCode = Login.AgentDutyCode;
            orq.POS[0].RequestorID = new OTA_ReadRQ.SourceTypeRequestorID();
            orq.POS[0].RequestorID.ID_Context = Login.HotelID;
            orq.POS[0].RequestorID.MessagePassword = Login.Password;
            orq.ReadRequests = new OTA_ReadRQ.OTA_ReadRQReadRequests();
            orq.ReadRequests.Items = new OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest[1];
            orq.ReadRequests.Items[0] = new OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest();
            ((OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest)orq.ReadRequests.Items[0]).Verification = new OTA_ReadRQ.VerificationType();
            ((OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest)orq.ReadRequests.Items[0]).Verification.ReservationTimeSpan = new OTA_ReadRQ.VerificationTypeReservationTimeSpan(); ;
            ((OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest)orq.ReadRequests.Items[0]).Verification.ReservationTimeSpan.Start = string.Format("{0:0000}-{1:00}-{2:00}", von.Year, von.Month, von.Day);
            ((OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest)orq.ReadRequests.Items[0]).Verification.ReservationTimeSpan.End = string.Format("{0:0000}-{1:00}-{2:00}", bis.Year, bis.Month, bis.Day);

            StringWriter sw1 = new StringWriter();
            XmlSerializer xr1 = new XmlSerializer(orq.GetType());
            xr1.Serialize(sw1, orq);
            string sXML1 = sw1.ToString();
            sXML1 = sXML1.Replace("ID_Context", "ID");

            OtaBelvoRioRequestReturn rr = doRequest(sXML1, false);

            string sResult = rr.Result;

            OTA_NotifReportRQ.OTA_NotifReportRQ ores = new OTA_NotifReportRQ.OTA_NotifReportRQ();
            TextReader tr = new StringReader(sResult);
            XmlSerializer xs = new XmlSerializer(ores.GetType());

            try
            {
                ores = (OTA_NotifReportRQ.OTA_NotifReportRQ)xs.Deserialize(tr);

                // No null checks sit on the path to AvailStatusMessage, so a reply lacking any
                // level throws and is recorded in LastError.
                foreach (OTA_NotifReportRQ.AvailStatusMessageType availStatus in ores.NotifDetails.HotelNotifReport.AvailStatusMessages.AvailStatusMessage)
                {
                    OTA_NotifReportRQ.StatusApplicationControlType ax = availStatus.StatusApplicationControl;
                    // Only room items for the mapping's InvCode are used, grouped by RatePlanCode.
                    if ((ax.IsRoom) && (ax.InvCode.Equals(otms.InvCode)))
                    {
                        string key = ax.RatePlanCode;

                        if (htResult.ContainsKey(key))
                        {
                            htRate = (Hashtable)htResult[key];
                        }
                        else
                        {
                            htRate = new Hashtable();
                            htResult.Add(key, htRate);
                        }

                        DateTime startdate = DateTime.Parse(ax.Start);
                        DateTime enddate = DateTime.Parse(ax.End);
                        AnAbreiseStruct aas = null;
                        foreach (DateTime day in myAccomodation.Util.EachDay(startdate, enddate))
                        {
                            try
                            {
                                if (htRate.ContainsKey(day))
                                {
                                    aas = (AnAbreiseStruct)htRate[day];
                                }
                                else
                                {
                                    aas = new AnAbreiseStruct();
                                    htRate.Add(day, aas);
                                }

                                if (availStatus.LengthsOfStay != null)
                                {
                                    foreach (OTA_NotifReportRQ.LengthsOfStayTypeLengthOfStay ll in ((OTA_NotifReportRQ.LengthsOfStayType)availStatus.LengthsOfStay).LengthOfStay)
                                    {
                                        // Only a minimum stay counted in days is taken. An
                                        // int.Parse failure is swallowed by the per-day catch,
                                        // leaving that day's later restriction fields unset by
                                        // this message.
                                        if ((ll.MinMaxMessageType == OTA_NotifReportRQ.LengthsOfStayTypeLengthOfStayMinMaxMessageType.SetMinLOS) &&
                                            (ll.TimeUnit == OTA_NotifReportRQ.TimeUnitType.Day))
                                        {
                                            aas.dMinLOS = int.Parse(ll.Time);
                                        }
                                    }
                                }

                                if (availStatus.RestrictionStatus != null)
                                {
                                    foreach (OTA_NotifReportRQ.AvailStatusMessageTypeRestrictionStatus rs in availStatus.RestrictionStatus)
                                    {
                                        // Arrival and departure flags are true only for Open.
                                        // Other restriction kinds are ignored.
                                        if (rs.Restriction == OTA_NotifReportRQ.AvailStatusMessageTypeRestrictionStatusRestriction.Arrival)
                                        {
                                            aas.bAnreise = (rs.Status == OTA_NotifReportRQ.AvailabilityStatusType.Open);
                                        }
                                        else
                                        {
                                            if (rs.Restriction == OTA_NotifReportRQ.AvailStatusMessageTypeRestrictionStatusRestriction.Departure)
                                            {
                                                aas.bAbreise = (rs.Status == OTA_NotifReportRQ.AvailabilityStatusType.Open);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            { }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LastError = ex.ToString();
            }

            return htResult;
        }

        /// <summary>
        /// With sBereich exactly "Mintage", sends a minimum stay of dMintage. Any other value sends
        /// arrival and departure permissions for all weekdays. Either way it applies to the
        /// mapping's room code and rate sRate from dtVon to dtBis. The result reflects only whether
        /// doRequest reported an error.
        /// </summary>
        public bool setKonditionen(OtaTomasMappingStruct otms,
            DateTime dtVon, DateTime dtBis, string sBereich, string sRate, int dMintage, bool bAnreise, bool bAbreise)
        {
            LastError = "";
            bool bResult = true;
            OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ nrq = new OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ();
            // Unlike the other inventory notifications, Version and the namespaces are not removed
            // before sending; only ID_Context is renamed, and doRequest removes the xsi and xsd
            // declarations.
            nrq.Target = OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQTarget.Production;
            nrq.TimeStampSpecified = false;
            nrq.Version = (decimal)1.000;
            nrq.POS = new OTA_HotelInvCountNotifRQ.SourceType[1];
            nrq.POS[0] = new OTA_HotelInvCountNotifRQ.SourceType();
            nrq.POS[0].ERSP_UserID = Login.ERSP_UserID;
            nrq.POS[0].TerminalID = Login.TerminalID;
            nrq.POS[0].AgentDutyCode = Login.AgentDutyCode;
            nrq.POS[0].RequestorID = new OTA_HotelInvCountNotifRQ.SourceTypeRequestorID();
            nrq.POS[0].RequestorID.ID_Context = Login.HotelID;
            nrq.POS[0].RequestorID.MessagePassword = Login.Password;

            nrq.Inventories = new OTA_HotelInvCountNotifRQ.InvCountType();
            nrq.Inventories.Inventory = new OTA_HotelInvCountNotifRQ.BaseInvCountType[1];
            nrq.Inventories.Inventory[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountType();
            nrq.Inventories.Inventory[0].StatusApplicationControl = new OTA_HotelInvCountNotifRQ.StatusApplicationControlType();
            nrq.Inventories.Inventory[0].StatusApplicationControl.Start = string.Format("{0:0000}-{1:00}-{2:00}",
                 dtVon.Year, dtVon.Month, dtVon.Day);
            nrq.Inventories.Inventory[0].StatusApplicationControl.End = string.Format("{0:0000}-{1:00}-{2:00}",
                dtBis.Year, dtBis.Month, dtBis.Day);
            nrq.Inventories.Inventory[0].StatusApplicationControl.InvCode = otms.InvCode;

            if (sBereich.Equals("Mintage"))
            {
                nrq.Inventories.Inventory[0].InvLengthOfStayConditions = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvLengthOfStayCondition[1];
                nrq.Inventories.Inventory[0].InvLengthOfStayConditions[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvLengthOfStayCondition();

                nrq.Inventories.Inventory[0].InvLengthOfStayConditions[0].Name = sRate;
                nrq.Inventories.Inventory[0].InvLengthOfStayConditions[0].MinimumLengthOfStay = string.Format("{0}", dMintage);
            }
            else
            {
                nrq.Inventories.Inventory[0].InvBookStartEndConditions = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvBookStartEndCondition[1];
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvBookStartEndCondition();
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].Name = sRate;
                // Each Specified flag must be true for the day's attribute to be written. bAnreise
                // sets every BookStart day and bAbreise every BookEnd day, so all seven days get
                // the same two values.
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartMon = bAnreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartMonSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndMon = bAbreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndMonSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartTue = bAnreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartTueSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndTue = bAbreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndTueSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartWed = bAnreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartWedSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndWed = bAbreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndWedSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartThu = bAnreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartThuSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndThu = bAbreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndThuSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartFri = bAnreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartFriSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndFri = bAbreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndFriSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartSat = bAnreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartSatSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndSat = bAbreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndSatSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartSun = bAnreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookStartSunSpecified = true;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndSun = bAbreise;
                nrq.Inventories.Inventory[0].InvBookStartEndConditions[0].BookEndSunSpecified = true;
            }


            StringWriter sw1 = new StringWriter();
            XmlSerializer xr1 = new XmlSerializer(nrq.GetType());
            xr1.Serialize(sw1, nrq);
            string sXML1 = sw1.ToString();
            sXML1 = sXML1.Replace("ID_Context", "ID");


            if (!doRequest(sXML1, false).Erroneous)
            {
                bResult = true;
            }
            else
            {
                bResult = false;
            }

            return bResult;
        }
    }
}
