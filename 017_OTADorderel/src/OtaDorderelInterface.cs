/*
 * Exchanges OTA XML messages with one remote endpoint for a single hotel. It reads reservations
 * into local booking records and confirms them, and it pushes occupancy counts, prices and stay
 * restrictions. Each message is built either as literal XML text or by serializing a generated OTA
 * request class. It is then handed to doRequest, which posts it with Basic authentication and
 * wraps the reply or the exception in an OtaDorderelRequestReturn. The login and timeout given to
 * the constructor are shared by every call. Bookings flow from fetch, through workXML parsing, to
 * mapping and saving; the transfer methods mark sent rows as transferred only after a reply not
 * flagged erroneous.
 */
using DatabaseHandling;
using myAccomodation;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace OTADorderel
{
    /// <summary>
    /// Holds no state besides the login, the timeout and the last-error text, so one instance can
    /// serve many calls against the same hotel. The database-driven methods create their beans from
    /// the database passed in on each call.
    /// </summary>
    public class OtaDorderelInterface
    {
        #region Variablen

        /// <summary>
        /// Within this class only setPreise writes it, clearing it to an empty string; no request
        /// outcome is stored here.
        /// </summary>
        private string lastError = "";
        /// <summary>
        /// Supplies the hotel code placed in every message and the hotel name used in booking
        /// confirmations. It also supplies the requestor name and password that doRequest turns
        /// into the Basic authorization header. It is null until the constructor or the Login
        /// setter assigns it.
        /// </summary>
        private OtaDorderelLoginStruct login = null;
        /// <summary>
        /// doRequest applies it to both Timeout and ReadWriteTimeout of HttpWebRequest, which count
        /// in milliseconds. A value of 5000 therefore allows five seconds for getting the response
        /// and five for each read or write.
        /// </summary>
        private int timeout;

        #endregion

        #region Konstruktor/Destruktor

        /// <summary>
        /// Stores the login and timeout through the properties without checking them; a null login
        /// shows up only when a request method reads the hotel code or the credentials.
        /// </summary>
        public OtaDorderelInterface(OtaDorderelLoginStruct l, int t)
        {
            this.Login = l;
            this.Timeout = t;
        }

        #endregion

        #region Konstanten

        /// <summary>
        /// Every request method posts to this one address, whatever the message type. Because it is
        /// a public static field, a change to it applies to all instances at once.
        /// </summary>
        public static string DORDEREL_URL_DATA = "https://cst-sync-partner-109.viomassl.com/";

        #endregion

        #region Properties

        public string LastError
        {
            get { return lastError; }
            set { lastError = value; }
        }

        public OtaDorderelLoginStruct Login
        {
            get { return login; }
            set { login = value; }
        }

        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        #endregion

        /// <summary>
        /// Sends an OTA_ReadRQ for the configured hotel code, written as literal XML rather than
        /// through a serializer. It returns an empty string whatever the endpoint answers, because
        /// the OtaDorderelRequestReturn from doRequest is not kept.
        /// </summary>
        public string doLogin()
        {
            // Builds the TimeStamp attribute as yyyy-MM-ddTHH:mm:ss from local time, zero-padded
            // and without a zone offset.
            string dt = string.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            // The declaration already says UTF-8, which matches the bytes doRequest sends.
            // Login.HotelCode is inserted as it is into the HotelCode attribute.
            string sXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n"
                + "<OTA_ReadRQ TimeStamp=\"" + dt + "\""
                + " Version=\"5.002\""
                + " EchoToken=\"a01972d0-41c1-48f4-a134-e88866a7f23e\""
                + " xmlns=\"http://www.opentravel.org/OTA/2003/05\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.opentravel.org/OTA/2003/05 OTA_ReadRQ.xsd\">"
                + "<ReadRequests>"
                    + "<HotelReadRequest HotelCode=\"" + Login.HotelCode + "\"></HotelReadRequest>"
                + "</ReadRequests>"
                + "</OTA_ReadRQ>";
            doRequest(sXML, DORDEREL_URL_DATA, false);
            return "";
        }

        /// <summary>
        /// Posts one XML message and reports its outcome without throwing for network or HTTP
        /// errors, apart from failures while building the request. Request holds the text that was
        /// sent. Result holds either the reply body or the exception text. Erroneous is false only
        /// when the reply contains an empty Success element.
        /// </summary>
        private OtaDorderelRequestReturn doRequest(string sXML, string sEndPoint, bool bReservations)
        {
            // XmlSerializer writing into a StringWriter declares encoding="utf-16", because
            // StringWriter reports UTF-16. The body is sent as UTF-8 bytes, so the declaration is
            // rewritten to match. Any other occurrence of the text utf-16 in the message is
            // rewritten too.
            sXML = sXML.Replace("utf-16", "utf-8");
            OtaDorderelRequestReturn oorr = new OtaDorderelRequestReturn();

            HttpWebRequest httpWebRequest = null;
            httpWebRequest = (HttpWebRequest)WebRequest.Create(sEndPoint);
            // With keep-alive off and HTTP/1.0, each call opens and closes its own connection, and
            // nothing is reused between requests.
            httpWebRequest.KeepAlive = false;
            httpWebRequest.ProtocolVersion = HttpVersion.Version10;
            httpWebRequest.ContentType = "text/xml";
            httpWebRequest.Method = "POST";
            // Basic credentials are the ISO-8859-1 bytes of name:password in Base64; for example,
            // ab and cd become ab:cd and then YWI6Y2Q=. This runs before the try block, so a
            // missing login throws straight to the caller instead of becoming an erroneous result.
            string authInfo = login.RequestorName + ":" + login.RequestorPassword;
            authInfo = Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes(authInfo));
            httpWebRequest.Headers.Add("Authorization", "Basic " + authInfo);
            byte[] bytes = Encoding.UTF8.GetBytes(sXML);
            httpWebRequest.ReadWriteTimeout = Timeout;
            httpWebRequest.Timeout = Timeout;
            // ContentLength is the UTF-8 byte count, not the character count; a message containing
            // one umlaut is one byte longer than its string length.
            httpWebRequest.ContentLength = bytes.Length;
            // Recorded before sending, so callers and the transfer log see the exact request text
            // even when the call fails.
            oorr.Request = sXML;
            try
            {
                // Connection, write and response failures all land in the catch below. GetResponse
                // also throws a WebException for HTTP error statuses, so such replies end up as
                // exception text rather than as a body.
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();
                using (System.Net.HttpWebResponse httpResp = (System.Net.HttpWebResponse)httpWebRequest.GetResponse())
                {
                    string statusCode = httpResp.StatusDescription;
                    Stream responseStream = httpResp.GetResponseStream();
                    // StreamReader decodes the body as UTF-8 unless it starts with a byte order
                    // mark for another encoding.
                    string sResult = new StreamReader(responseStream).ReadToEnd();
                    responseStream.Close();
                    // Success is judged only by the literal text <Success></Success> in the body.
                    // A reply without that exact text, including an empty one, is marked erroneous
                    // even when HTTP reported success.
                    if(sResult.Contains("<Success></Success>"))
                    {
                        oorr.Erroneous = false;
                    } else
                    {
                        oorr.Erroneous = true;
                    }

                    // Every occurrence of xmlns:ota= becomes xmlns=, so a namespace declared for
                    // the ota prefix turns into the default namespace before workXML deserializes
                    // the stored text.
                    sResult = sResult.Replace("xmlns:ota=", "xmlns=");

                    oorr.Result = sResult;
                }
            }
            catch (Exception ex)
            {
                // Any exception yields Erroneous with the full exception text as Result. workXML
                // cannot parse that text as XML and records it as an error, so a failed fetch in
                // getBuchungen returns no bookings.
                oorr.Erroneous = true;
                oorr.Result = ex.ToString();
            }

            return oorr;
        }

        /// <summary>
        /// Builds an OTA_NotifReportRQ that reports one received reservation back by its unique id
        /// and hotel reservation id, then serializes and posts it. The caller gets the outcome and
        /// decides what to do with it.
        /// </summary>
        public OtaDorderelRequestReturn confirmBuchung(OtaDorderelBuchungStruct b)
        {
            OTA_NotifReportRQ.OTA_NotifReportRQ rq = new OTA_NotifReportRQ.OTA_NotifReportRQ();

            // With the Specified flag false, XmlSerializer leaves the TimeStamp attribute out
            // entirely.
            rq.TimeStampSpecified = false;
            rq.Version = 4;
            rq.EchoToken = "a01972d0-41c1-48f4-a134-e88866a7f23e";

            // Every level of the nested message is created explicitly; XmlSerializer writes
            // nothing for a null member, so skipping a level would drop every element beneath it.
            rq.NotifDetails = new OTA_NotifReportRQ.OTA_NotifReportRQNotifDetails();
            rq.NotifDetails.HotelNotifReport = new OTA_NotifReportRQ.OTA_NotifReportRQNotifDetailsHotelNotifReport();
            rq.NotifDetails.HotelNotifReport.HotelReservations = new OTA_NotifReportRQ.OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservations();
            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation = new OTA_NotifReportRQ.OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservation();
            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation.UniqueID = new OTA_NotifReportRQ.OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationUniqueID();
            // The unique id takes both its type and its value from the parsed booking. The hotel
            // reservation id below reuses the same value with the fixed type 10.
            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation.UniqueID.Type = b.resID_Type;
            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation.UniqueID.ID = b.resID_value;

            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation.ResGlobalInfo = new OTA_NotifReportRQ.OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfo();
            // A one-element array, so exactly one HotelReservationIDs entry is reported.
            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation.ResGlobalInfo.HotelReservationIDs = new OTA_NotifReportRQ.OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfoHotelReservationIDs[1];
            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation.ResGlobalInfo.HotelReservationIDs[0] = new OTA_NotifReportRQ.OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfoHotelReservationIDs();
            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation.ResGlobalInfo.HotelReservationIDs[0].HotelReservationID = new OTA_NotifReportRQ.OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfoHotelReservationIDsHotelReservationID();
            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation.ResGlobalInfo.HotelReservationIDs[0].HotelReservationID.ResID_Value = b.resID_value;
            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation.ResGlobalInfo.HotelReservationIDs[0].HotelReservationID.ResID_Type = "10";

            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation.ResGlobalInfo.BasicPropertyInfo = new OTA_NotifReportRQ.OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservationResGlobalInfoBasicPropertyInfo();
            // The hotel name comes from the login, but the hotel code comes from the booking
            // itself, which workXML filled from the same login.
            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation.ResGlobalInfo.BasicPropertyInfo.HotelName = login.HotelName;
            rq.NotifDetails.HotelNotifReport.HotelReservations.HotelReservation.ResGlobalInfo.BasicPropertyInfo.HotelCode = b.hotelcode;
            StringWriter sww = new StringWriter();
            XmlSerializer xsww = new XmlSerializer(rq.GetType());
            xsww.Serialize(sww, rq);
            string calendarXML = sww.ToString();
            // XmlSerializer declares the xsi prefix on the root by default, so adding
            // xsi:schemaLocation next to the OTA namespace gives a bound attribute. If the
            // namespace text were emitted differently, Replace would find nothing and the message
            // would go out without the attribute.
            calendarXML = calendarXML.Replace("xmlns=\"http://www.opentravel.org/OTA/2003/05\"", "xmlns=\"http://www.opentravel.org/OTA/2003/05\" xsi:schemaLocation=\"http://www.opentravel.org/OTA/2003/05 OTA_NotifReportRQ.xsd\"");
            return doRequest(calendarXML, DORDEREL_URL_DATA, false);
        }

        /// <summary>
        /// Fetches reservations, maps each one to an OtaBuchungenStruct, saves it through
        /// OtaBuchungenBean and confirms every saved one to the endpoint. dtLast is both input and
        /// output. The window starts one second after it and ends now, capped at 31 days. dtLast
        /// moves to the window end after the loop.
        /// </summary>
        public List<string> getBuchungen(database db, int mandantId, BackgroundWorker bw, int anzahlMandanten, ref DateTime dtLast)
        {
            List<string> ergebnisse = new List<string>();
            DateTime von = dtLast.AddSeconds(1);
            DateTime bis = DateTime.Now;
            // TimeSpan.Days counts whole days only, so a gap of 31 days and 20 hours is not
            // capped. A gap of 40 days gives bis = von plus 31 days, and the next call continues
            // from there.
            if ((bis.Subtract(von).Days) > 31)
            {
                bis = von.AddDays(31);
            }

            // The beans are created per call on the given database. The mapping bean resolves
            // external room codes; the booking bean finds earlier stays and saves new ones.
            OtaBuchungenBean otabb = new OtaBuchungenBean(db);
            OtaServicesBean otasb = new OtaServicesBean(db);
            OtaMappingBean otamb = new OtaMappingBean(db);
            OtaBuchungenStruct obs = null;

            bool saveXML = false;
            ParameterBean pb = new ParameterBean(db);
            // Dumping the raw reply is switched on only when this parameter exists and its value
            // is exactly Ja; any other spelling, or no parameter at all, leaves it off.
            ParameterStruct ps = pb.get("Dorderel Buchung XML speichern");
            if (ps != null && ps.Wert.Equals("Ja"))
            {
                saveXML = true;
            }
            // The overload below sends the request and parses the reply. Its errors list is not
            // inspected here, so a failed fetch simply yields zero bookings.
            OtaDorderelBuchungenStruct obbs = getBuchungen(von, bis, saveXML);
            if (obbs != null)
            {
                if (obbs.listBuchungen.Count > 0)
                {
                    // Each parsed room stay becomes one local record, found again later by
                    // external system, reservation id and index number.
                    foreach (OtaDorderelBuchungStruct obs1 in obbs.listBuchungen)
                    {
                        obs = new OtaBuchungenStruct();
                        try
                        {
                            // IndexNumber text that is not an integer becomes 0, so several
                            // unparsable stays of the same reservation share one lookup key.
                            obs.IdxNumber = int.Parse(obs1.idxnumber);
                        }
                        catch (FormatException)
                        {
                            obs.IdxNumber = 0;
                        }
                        obs.MandantId = mandantId;
                        obs.ExtSystem = "Dorderel";
                        obs.Lastchange = DateTime.Now;
                        // The minimum date stands for "not set". Buchungsdatum is overwritten
                        // below with the reservation's modification time, and Stornodatum is
                        // overwritten only for cancellations.
                        obs.Stornodatum = Util.getMinDate();
                        obs.Buchungsdatum = Util.getMinDate();
                        obs.Status4Show = Constants.OTA_STATUS_OPEN;
                        obs.ExtId = obs1.resID_value;
                        obs.Bemerkung = obs1.kommentar;
                        obs.RatePlanID = obs1.rate;
                        // Only the exact status text Cancel marks a cancellation; any other
                        // status, including none, counts as a valid booking.
                        if (obs1.resStatus != null && obs1.resStatus.Equals("Cancel"))
                        {
                            obs.Status = Constants.STATUS_STORNIERT;
                        }
                        else
                        {
                            obs.Status = Constants.STATUS_GUELTIG;
                        }

                        // Guest rows with alter -1 are adults. Every other row adds its count to
                        // the children and its age once to the semicolon list. Rows of 2 adults, 1
                        // child aged 7 and 2 children aged 4 give 2 adults, 3 children and
                        // AlterKinder 7;4.
                        foreach (OtaDorderelBuchungenPersonStruct obs2 in obs1.listPersonenInBuchung)
                        {
                            if (obs2.alter == -1)
                            {
                                obs.AnzahlErwachsene += obs2.anzahl;
                            }
                            else
                            {
                                obs.AnzahlKinder += obs2.anzahl;
                                if (obs.AlterKinder.Length > 0)
                                {
                                    obs.AlterKinder += ";";
                                }
                                obs.AlterKinder += string.Format("{0}", obs2.alter);
                            }
                        }
                        obs.ExtLeistungId = obs1.invcode;

                        // The external room code is mapped to a local service id. An unmapped code
                        // stores 0 as LeistungId, unless a stored cancellation below supplies its
                        // own id.
                        OtaMappingStruct oms = otamb.getMapping("Dorderel", obs.ExtLeistungId);
                        if (oms != null)
                        {
                            obs.LeistungId = oms.Leistungid;
                        }
                        else
                        {
                            obs.LeistungId = 0;
                        }
                        // The parsed unit count is stored as is and also divides the total price
                        // below.
                        obs.AnzahlLeistungen = obs1.anzahl;
                        // Arrival and departure times from Constants are appended to the date
                        // strings and parsed with the current culture. An unparsable date throws
                        // here and ends the whole call before dtLast is advanced.
                        obs.Von = DateTime.Parse(obs1.start + " " + Constants.anreise_zeit);
                        obs.Bis = DateTime.Parse(obs1.ende + " " + Constants.abreise_zeit);
                        // The total is rounded to two decimals by formatting and reparsing in the
                        // current culture, then divided by the unit count to give a per-unit
                        // price. For example, 300.456 with 3 units becomes 300.46 and then about
                        // 100.153. With 0 units, double division gives Infinity or NaN instead of
                        // throwing.
                        obs.Gesamtpreis = double.Parse(string.Format("{0:0.00}", obs1.betrag));
                        obs.Gesamtpreis /= obs.AnzahlLeistungen;
                        // The modification time read from the reply serves as the booking date
                        // and, for cancellations, also as the cancellation date.
                        obs.Buchungsdatum = obs1.lastmodeTime;
                        if (obs.Status == Constants.STATUS_STORNIERT)
                        {
                            obs.Stornodatum = obs1.lastmodeTime;
                        }

                        // The display name is the surname, a comma and the first names when first
                        // names exist; otherwise it is only the surname.
                        if (obs1.vorname.Length > 0)
                        {
                            obs.Gastname = obs1.nachname + ", " + obs1.vorname;
                        }
                        else
                        {
                            obs.Gastname = obs1.nachname;
                        }
                        obs.Firma = obs1.firma;
                        obs.Anrede = obs1.anrede;
                        obs.Vorname = obs1.vorname;
                        obs.Nachname = obs1.nachname;
                        obs.Strasse = obs1.strasse;
                        obs.Plz = obs1.plz;
                        obs.Ort = obs1.ort;
                        // A missing country falls back to DE and a missing e-mail to an empty
                        // string; the other contact fields may stay null.
                        obs.Land = obs1.land != null ? obs1.land : "DE";
                        obs.EMail = obs1.email != null ? obs1.email : "";
                        obs.Telefon = obs1.telefon;

                        // A valid booking that is already stored becomes a change task and keeps
                        // the stored BelegungId and BuchungId. A new valid booking becomes an
                        // insert task. A cancellation becomes a storno task either way. When the
                        // cancelled booking is already stored, it also keeps the stored LeistungId
                        // instead of the freshly mapped one.
                        bool save = false;
                        if (obs.Status == Constants.STATUS_GUELTIG)
                        {
                            // The lookup key is external system, reservation id and index number,
                            // so fetching the same stay again finds the earlier record and takes
                            // the change branch.
                            OtaBuchungenStruct obs22 = otabb.get(obs.ExtSystem, obs.ExtId, obs.IdxNumber);
                            if (obs22 != null)
                            {
                                obs.Status4Work = Constants.OTA_STATUS_CHANGE_TODO;
                                obs.Status4Show = Constants.OTA_STATUS_OPEN;
                                obs.BelegungId = obs22.BelegungId;
                                obs.BuchungId = obs22.BuchungId;
                                save = otabb.save(obs);
                            }
                            else
                            {
                                obs.Status4Work = Constants.OTA_STATUS_NEW_TOINSERT;
                                obs.Status4Show = Constants.OTA_STATUS_OPEN;
                                save = otabb.save(obs);
                            }
                        }
                        else
                        {
                            OtaBuchungenStruct obs22 = otabb.get(obs.ExtSystem, obs.ExtId, obs.IdxNumber);
                            if (obs22 != null)
                            {
                                obs.Status4Work = Constants.OTA_STATUS_STORNO_TODO;
                                obs.Status4Show = Constants.OTA_STATUS_OPEN;
                                obs.BelegungId = obs22.BelegungId;
                                obs.BuchungId = obs22.BuchungId;
                                // Keeping the stored service id makes the cancellation refer to
                                // the service the booking was first filed under, even if the
                                // mapping has changed or is now missing.
                                obs.LeistungId = obs22.LeistungId;
                                save = otabb.save(obs);
                            }
                            else
                            {
                                obs.Status4Work = Constants.OTA_STATUS_STORNO_TODO;
                                obs.Status4Show = Constants.OTA_STATUS_OPEN;
                                save = otabb.save(obs);
                            }
                        }
                        // A confirmation is sent only after the local save reports success, so a
                        // stay that could not be saved is not confirmed. The confirmation's own
                        // reply is not examined.
                        if (save) {
                            confirmBuchung(obs1);
                        }
                    }
                }
            }

            // Reached only if no exception escaped the loop, so a parse failure above leaves
            // dtLast unchanged and the same window is computed again next time.
            dtLast = bis;

            return ergebnisse;
        }
        
        /// <summary>
        /// Builds an OTA_ReadRQ for the login's hotel code through the generated serializer
        /// classes, posts it and returns what workXML extracts from the reply. The result is never
        /// null; a failed call shows up as an entry in its errors list.
        /// </summary>
        public OtaDorderelBuchungenStruct getBuchungen(DateTime dtVon, DateTime dtBis, bool bSaveXML)
        {
            OtaDorderelBuchungenStruct bartikel = new OtaDorderelBuchungenStruct();

            OTA_ReadRQ.OTA_ReadRQ rq = new OTA_ReadRQ.OTA_ReadRQ();
            // Target is written because TargetSpecified is true; the timestamp is left out because
            // its flag is false.
            rq.Target = OTA_ReadRQ.OTA_ReadRQTarget.Item1;
            rq.TargetSpecified = true;
            rq.TimeStampSpecified = false;
            rq.Version = 5.002M;
            rq.EchoToken = "a01972d0-41c1-48f4-a134-e88866a7f23e";

            rq.ReadRequests = new OTA_ReadRQ.OTA_ReadRQReadRequests();
            // Items is an object array so the serializer can choose each element name from the
            // runtime type of the entry; here it holds a single hotel read request.
            rq.ReadRequests.Items = new Object[1];
            OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest hrr = new OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest();
            hrr.HotelCode = Login.HotelCode;
            ((Object[])rq.ReadRequests.Items)[0] = hrr;

            StringWriter sw = new StringWriter();
            XmlSerializer xs = new XmlSerializer(rq.GetType());
            xs.Serialize(sw, rq);
            string calendarXML = sw.ToString();
            calendarXML = calendarXML.Replace("xmlns=\"http://www.opentravel.org/OTA/2003/05\"", "xmlns=\"http://www.opentravel.org/OTA/2003/05\" xsi:schemaLocation=\"http://www.opentravel.org/OTA/2003/05 OTA_ReadRQ.xsd\"");
            // doRequest returns an object in every case, so exception text from a failed call is
            // also passed to workXML and ends up in its errors list.
            OtaDorderelRequestReturn oorr = doRequest(calendarXML, DORDEREL_URL_DATA, true);
            if (oorr != null)
            {
                OTA_ResRetrieveRS.OTA_ResRetrieveRS resp = new OTA_ResRetrieveRS.OTA_ResRetrieveRS();
                bartikel = workXML(oorr.Result, bSaveXML);
            }
            return bartikel;
        }

        /// <summary>
        /// Deserializes an OTA_ResRetrieveRS and turns each room stay of each returned reservation
        /// into one OtaDorderelBuchungStruct. Only stays whose end date is today or later are kept.
        /// Error elements become text entries in errors. One catch surrounds the whole parse, so
        /// stays added before a failure remain in the list next to the exception text.
        /// </summary>
        public OtaDorderelBuchungenStruct workXML(string sXML, bool bSaveXML)
        {
            OTA_ResRetrieveRS.OTA_ResRetrieveRS resp = null;
            OtaDorderelBuchungStruct obs = null;
            OtaDorderelBuchungenStruct artikel = new OtaDorderelBuchungenStruct();

            TextReader sr = new StringReader(sXML);
            // The serializer targets the generated response type; text that is not such a document
            // makes Deserialize throw, and the outer catch turns that into an error entry.
            XmlSerializer xs = new XmlSerializer(new OTA_ResRetrieveRS.OTA_ResRetrieveRS().GetType());
            try
            {
                resp = (OTA_ResRetrieveRS.OTA_ResRetrieveRS)xs.Deserialize(sr);
                if (resp.Items != null)
                {
                    foreach (System.Object z in resp.Items)
                    {
                        // The reply's choice items are told apart by the simple name of their
                        // generated class, so renaming one of those classes makes that kind of
                        // item fall through every branch.
                        Type test = z.GetType();
                        if (test.Name.Equals("SuccessType"))
                        {
                        } else if (test.Name.Equals("ErrorsType"))
                        {
                            OTA_ResRetrieveRS.ErrorsType et = (OTA_ResRetrieveRS.ErrorsType)z;
                            foreach (OTA_ResRetrieveRS.ErrorType ert in et.Error)
                            {
                                // Each error is recorded as "Code: ShortText (Status)".
                                artikel.errors.Add(string.Format("{0}: {1} ({2})", ert.Code, ert.ShortText, ert.Status));
                            }
                        } else if (test.Name.Equals("WarningsType"))
                        {
                            // Warnings are scanned but not recorded; a No Results warning only
                            // ends that scan.
                            foreach (OTA_ResRetrieveRS.WarningType wt in ((OTA_ResRetrieveRS.WarningsType)z).Warning)
                            {
                                if (wt.ShortText.Equals("No Results"))
                                {
                                    // tu nix
                                    break;
                                }
                            }
                        } else if(test.Name.Equals("OTA_ResRetrieveRSReservationsList"))
                        {
                            OTA_ResRetrieveRS.OTA_ResRetrieveRSReservationsList gd = (OTA_ResRetrieveRS.OTA_ResRetrieveRSReservationsList)z;
                            if (gd.Items != null)
                            {
                                // When dumping is on, the unparsed reply is written to the fixed
                                // temporary folder under a name built as
                                // yyyy-MM-dd_HH-mm-ss-fff.xml. Any failure to create the folder or
                                // write the file is swallowed, so parsing goes on. Only replies
                                // holding a reservation list with items are dumped.
                                if (bSaveXML)
                                {
                                    try
                                    {
                                        if (!Directory.Exists("c:\\tmp"))
                                        {
                                            Directory.CreateDirectory("c:\\tmp");
                                        }
                                        if (Directory.Exists("c:\\tmp"))
                                        {
                                            string tag = string.Format("c:\\tmp\\{0:0000}-{1:00}-{2:00}_{3:00}-{4:00}-{5:00}-{6:000}.xml", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond);
                                            File.WriteAllText(tag, sXML);
                                        }
                                    } catch (Exception) { }
                                }
                                foreach (OTA_ResRetrieveRS.HotelReservationType ht in ((OTA_ResRetrieveRS.OTA_ResRetrieveRSReservationsList)z).Items)
                                {
                                    if(ht.RoomStays != null && ht.RoomStays.Length > 0)
                                    {
                                        // One booking struct is made per room stay, so a
                                        // reservation with two stays yields two entries that share
                                        // reservation id, guest data and global comment.
                                        foreach(OTA_ResRetrieveRS.RoomStaysTypeRoomStay rs in ht.RoomStays)
                                        { 
                                            obs = new OtaDorderelBuchungStruct();
                                            // The modification time is preferred and the creation
                                            // time is the fallback; with neither present,
                                            // lastmodeTime keeps the struct's initial value.
                                            if (ht.LastModifyDateTimeSpecified)
                                            {
                                                obs.lastmodeTime = ht.LastModifyDateTime;
                                            } else
                                            {
                                                if (ht.CreateDateTimeSpecified)
                                                {
                                                    obs.lastmodeTime = ht.CreateDateTime;
                                                }
                                            }
                                            obs.resStatus = ht.ResStatus;
                                            // The hotel code is taken from the login, not from the
                                            // reply, and confirmBuchung later echoes it back.
                                            obs.hotelcode = Login.HotelCode;
                                            obs.idxnumber = rs.IndexNumber;
                                            if (rs.RoomTypes != null && rs.RoomTypes.Length > 0)
                                            {
                                                OTA_ResRetrieveRS.RoomTypeType rtt = rs.RoomTypes[0];
                                                // Only the first room type counts, and only when it
                                                // is flagged as a room or carries no flag; a
                                                // non-room first entry leaves invcode and anzahl
                                                // unset. NumberOfUnits text that is not an integer
                                                // counts as one unit.
                                                if ((rtt.IsRoomSpecified && rtt.IsRoom) || (!rtt.IsRoomSpecified))
                                                { 
                                                    obs.invcode = rtt.RoomTypeCode;
                                                    try
                                                    {
                                                        obs.anzahl = int.Parse(rtt.NumberOfUnits);
                                                    }
                                                    catch (FormatException)
                                                    {
                                                        obs.anzahl = 1;
                                                    }
                                                }
                                            }

                                            if (rs.RoomRates != null && rs.RoomRates.Length > 0)
                                            {
                                                OTA_ResRetrieveRS.RoomRateType rrt = rs.RoomRates[0];

                                                // All rates of the first room rate are summed, each
                                                // amount multiplied by its integer UnitMultiplier,
                                                // or taken once when that text is not an integer.
                                                // Rates of 80 with multiplier 2 and 90 with
                                                // multiplier 1 give betrag 250. The currency is that
                                                // of the last rate. Rate plan code and category come
                                                // from the room rate, with empty strings for null.
                                                foreach (OTA_ResRetrieveRS.RateTypeRate z1 in rrt.Rates)
                                                {
                                                    obs.waehrung = z1.Base.CurrencyCode;
                                                    try
                                                    {
                                                        obs.betrag += z1.Base.AmountAfterTax * int.Parse(z1.UnitMultiplier);
                                                    }catch (FormatException)
                                                    {
                                                        obs.betrag += z1.Base.AmountAfterTax;
                                                    }

                                                    obs.rate = rrt.RatePlanCode != null ? rrt.RatePlanCode : "";
                                                    obs.rateCat = rrt.RatePlanCategory != null ? rrt.RatePlanCategory : "";
                                                }
                                            }

                                            // Age qualifying code 10 marks adults, stored with
                                            // alter -1; any other code is a child with its Age, or
                                            // 0 when no age is sent. A Count that is not an
                                            // integer leaves anzahl at its initial value. A row is
                                            // kept only when anzahl ends up above zero.
                                            foreach (OTA_ResRetrieveRS.GuestCountTypeGuestCount gctgc in rs.GuestCounts.GuestCount)
                                            {
                                                OtaDorderelBuchungenPersonStruct obps = new OtaDorderelBuchungenPersonStruct();
                                                try
                                                {
                                                    obps.anzahl = int.Parse(gctgc.Count);
                                                    if (!gctgc.AgeQualifyingCode.Equals("10"))
                                                    {
                                                        // Kind
                                                        if (gctgc.Age != null)
                                                        {
                                                            obps.alter = int.Parse(gctgc.Age);
                                                        }
                                                        else
                                                        {
                                                            obps.alter = 0;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Erwachsene
                                                        obps.alter = -1;
                                                    }
                                                }
                                                catch (FormatException)
                                                {
                                                }
                                                if (obps.anzahl > 0)
                                                {
                                                    obs.listPersonenInBuchung.Add(obps);
                                                }
                                            }
                                            // Stay dates are kept as text; getBuchungen appends
                                            // fixed times to them and parses them later.
                                            obs.start = rs.TimeSpan.Start;
                                            obs.ende = rs.TimeSpan.End;

                                            // The texts of all stay comments are joined without
                                            // separators, and values that read System.Object are
                                            // skipped.
                                            if (rs.Comments != null && rs.Comments.Length > 0)
                                            {
                                                foreach (OTA_ResRetrieveRS.CommentTypeComment ctc in rs.Comments)
                                                {
                                                    if (ctc.Items != null)
                                                    {
                                                        foreach (OTA_ResRetrieveRS.FormattedTextTextType ftt in ctc.Items)
                                                        {
                                                            if (ftt.Value != null && !ftt.Value.Equals("System.Object")) {
                                                                obs.kommentar += ftt.Value;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // Global reservation data is shared by all stays of
                                            // the reservation. Of each repeated element
                                            // (reservation id, comment, profile, address, e-mail,
                                            // phone, company), only the first entry is used.
                                            if (ht.ResGlobalInfo != null)
                                            {
                                                if (ht.ResGlobalInfo.HotelReservationIDs != null)
                                                {
                                                    // Reservation id, its date when given, source and
                                                    // type come from the first HotelReservationID;
                                                    // confirmBuchung later sends the id and type back.
                                                    obs.resID_value = ht.ResGlobalInfo.HotelReservationIDs[0].ResID_Value;
                                                    if (ht.ResGlobalInfo.HotelReservationIDs[0].ResID_DateSpecified)
                                                    {
                                                        obs.resID_Date = ht.ResGlobalInfo.HotelReservationIDs[0].ResID_Date;
                                                    }
                                                    obs.resID_Source = ht.ResGlobalInfo.HotelReservationIDs[0].ResID_Source;
                                                    obs.resID_Type = ht.ResGlobalInfo.HotelReservationIDs[0].ResID_Type;
                                                }
                                                // A global comment replaces the text the stay
                                                // comments built up above, so stay comments survive
                                                // only when no global comment exists.
                                                if (ht.ResGlobalInfo.Comments != null
                                                    && ht.ResGlobalInfo.Comments.Length > 0 && ht.ResGlobalInfo.Comments[0] != null
                                                    && ht.ResGlobalInfo.Comments[0].Items != null
                                                    && ht.ResGlobalInfo.Comments[0].Items.Length > 0)
                                                {
                                                    OTA_ResRetrieveRS.FormattedTextTextType gtext = (OTA_ResRetrieveRS.FormattedTextTextType)ht.ResGlobalInfo.Comments[0].Items[0];
                                                    obs.kommentar = gtext.Value;
                                                }

                                                if (ht.ResGlobalInfo.Profiles != null && ht.ResGlobalInfo.Profiles.Length > 0
                                                    && ht.ResGlobalInfo.Profiles[0].Profile != null && ht.ResGlobalInfo.Profiles[0].Profile.Customer != null)
                                                {
                                                    // Given names are joined with single spaces and
                                                    // trimmed, so names A and B become "A B", and an
                                                    // empty list gives an empty string.
                                                    obs.nachname = ht.ResGlobalInfo.Profiles[0].Profile.Customer.PersonName.Surname;
                                                    obs.vorname = "";
                                                    foreach (string s in ht.ResGlobalInfo.Profiles[0].Profile.Customer.PersonName.GivenName)
                                                    {
                                                        obs.vorname += s + " ";
                                                    }
                                                    obs.vorname = obs.vorname.Trim();
                                                    if (ht.ResGlobalInfo.Profiles[0].Profile.Customer.Address != null
                                                        && ht.ResGlobalInfo.Profiles[0].Profile.Customer.Address.Length > 0)
                                                    {
                                                        // land ends up as the country's Code when a country
                                                        // element exists, and as null otherwise;
                                                        // getBuchungen replaces null with DE. The street is
                                                        // the first address line when that line is
                                                        // non-empty.
                                                        OTA_ResRetrieveRS.AddressType at = (OTA_ResRetrieveRS.AddressType)ht.ResGlobalInfo.Profiles[0].Profile.Customer.Address[0];
                                                        obs.land = at.CountryName != null ? at.CountryName.Value : null;
                                                        if (ht.ResGlobalInfo.Profiles[0].Profile.Customer.Address != null
                                                            && ht.ResGlobalInfo.Profiles[0].Profile.Customer.Address.Length > 0)
                                                        {
                                                            obs.plz = at.PostalCode;
                                                        }
                                                        obs.ort = at.CityName;
                                                        if (at.AddressLine != null && at.AddressLine[0].Length > 0)
                                                        {
                                                            obs.strasse = at.AddressLine[0];
                                                        }
                                                        if (at.CountryName != null)
                                                        {
                                                            obs.land = at.CountryName.Code;
                                                        }
                                                    }
                                                    if (ht.ResGlobalInfo.Profiles[0].Profile.Customer.Email != null
                                                        && ht.ResGlobalInfo.Profiles[0].Profile.Customer.Email.Length > 0)
                                                    {
                                                        obs.email = ht.ResGlobalInfo.Profiles[0].Profile.Customer.Email[0].Value;
                                                    }
                                                    if (ht.ResGlobalInfo.Profiles[0].Profile.Customer.Telephone != null
                                                        && ht.ResGlobalInfo.Profiles[0].Profile.Customer.Telephone.Length > 0)
                                                    {
                                                        OTA_ResRetrieveRS.TelephoneType tt = (OTA_ResRetrieveRS.TelephoneType)ht.ResGlobalInfo.Profiles[0].Profile.Customer.Telephone[0];
                                                        obs.telefon = tt.PhoneNumber;
                                                    }
                                                    if (ht.ResGlobalInfo.Profiles[0].Profile.CompanyInfo != null
                                                        && ht.ResGlobalInfo.Profiles[0].Profile.CompanyInfo.CompanyName != null
                                                        && ht.ResGlobalInfo.Profiles[0].Profile.CompanyInfo.CompanyName.Length > 0)
                                                    {
                                                        obs.firma = ht.ResGlobalInfo.Profiles[0].Profile.CompanyInfo.CompanyName[0].Value;
                                                    }
                                                    if(ht.ResGlobalInfo.Profiles[0].Profile.Customer.PersonName.NamePrefix != null && ht.ResGlobalInfo.Profiles[0].Profile.Customer.PersonName.NamePrefix.Length > 0)
                                                    {
                                                        // The salutation is the first name prefix, followed
                                                        // by a space and the first title when one exists.
                                                        // Prefix Herr with title Dr. gives "Herr Dr."; a
                                                        // title alone gives the title with a leading space.
                                                        obs.anrede = ht.ResGlobalInfo.Profiles[0].Profile.Customer.PersonName.NamePrefix[0];
                                                    }
                                                    if (ht.ResGlobalInfo.Profiles[0].Profile.Customer.PersonName.NameTitle != null && ht.ResGlobalInfo.Profiles[0].Profile.Customer.PersonName.NameTitle.Length > 0)
                                                    {
                                                        obs.anrede += " " + ht.ResGlobalInfo.Profiles[0].Profile.Customer.PersonName.NameTitle[0];
                                                    }
                                                }
                                            }
                                            try
                                            {
                                                // Stays that ended before today are dropped, while a
                                                // stay ending today is kept. An end date that fails
                                                // to parse drops the stay without an error entry.
                                                if (DateTime.Parse(obs.ende).CompareTo(DateTime.Today) >= 0)
                                                {
                                                    artikel.listBuchungen.Add(obs);
                                                }
                                            }
                                            catch (FormatException) { }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception e) { artikel.errors.Add(e.ToString()); }
            return artikel;
        }

        /// <summary>
        /// Sends the occupancy changes of each pending row of this client through doTransfer. After
        /// a successful transfer it stores the current Belegung as transferred, and that becomes
        /// the baseline getMeldungen compares against next time. A row with nothing to send also
        /// returns empty text and is stored the same way.
        /// </summary>
        public void transferBelegungen(database db, int mandantid, BackgroundWorker bw, int anzahlMandanten)
        {
            OtaBelegungBean obb = new OtaBelegungBean(db);
            List<OtaBelegungStruct> obsl = obb.getBelegungen2TransferOnMandant(mandantid, "Dorderel");
            // done is passed by reference to doTransfer, which increments it for each row that
            // actually had ranges to send.
            int done = 0;
            foreach (OtaBelegungStruct obs in obsl)
            {
                if (doTransfer(obs, bw, anzahlMandanten, obsl.Count, ref done, db).Equals(""))
                {
                    obb.saveTransfered(obs.Id, obs.Belegung);
                }
            }
        }

        /// <summary>
        /// Turns one month of occupancy into date ranges with a constant count. Belegung has one
        /// character per day, starting at day 1 of Jahr/Monat, and the decoding table maps each
        /// character to a count. Every character of both strings must be a key of that table,
        /// because a missing key fails the unboxing cast.
        /// </summary>
        private List<OtaBelegungMeldung> getMeldungen(OtaBelegungStruct obs)
        {
            List<OtaBelegungMeldung> obml = new List<OtaBelegungMeldung>();
            OtaBelegungMeldung oblm = null;

            // Day i of the string is startDatum plus i days, so index 0 is the first of the month.
            DateTime startDatum = new DateTime(obs.Jahr, obs.Monat, 1);
            int anzahl = -1;

            Hashtable htBelegung = Util.prepareDecodingBelegungBytes();

            // Without a previous transfer the whole month is reported. Consecutive days with equal
            // decoded counts merge into one range, so counts 3,3,2 for days 1 to 3 give days 1 to
            // 2 with 3 and day 3 with 2.
            if (obs.BelegungTransfered.Equals(""))
            {
                for (int i = 0; i < obs.Belegung.Count(); i++)
                {
                    int neueAnzahl = (int)htBelegung[obs.Belegung.Substring(i, 1)];
                    if (anzahl != neueAnzahl)
                    {
                        if (oblm != null)
                        {
                            obml.Add(oblm);
                        }
                        oblm = new OtaBelegungMeldung();
                        oblm.Von = startDatum.AddDays(i);
                        oblm.Bis = startDatum.AddDays(i);
                        oblm.Anzahl = neueAnzahl;
                        anzahl = neueAnzahl;
                    }
                    else
                    {
                        oblm.Bis = startDatum.AddDays(i);
                    }
                }
                if (oblm != null)
                {
                    obml.Add(oblm);
                }
            }
            else
            {
                // With a previous transfer, only changed days are reported. Unchanged days become
                // x and changed days keep their new character; BelegungTransfered must be at least
                // as long as Belegung. If nothing differs, leer stays true, no range is built and
                // doTransfer sends nothing.
                string belegung = "";
                bool leer = true;
                for (int i = 0; i < obs.Belegung.Count(); i++)
                {
                    int neueAnzahl = (int)htBelegung[obs.Belegung.Substring(i, 1)];
                    int alteAnzahl = (int)htBelegung[obs.BelegungTransfered.Substring(i, 1)];
                    if (neueAnzahl == alteAnzahl)
                    {
                        belegung += "x";
                    }
                    else
                    {
                        belegung += obs.Belegung.Substring(i, 1);
                        leer = false;
                    }
                }

                if (!leer)
                {
                    // An x closes the open range and resets anzahl, so equal counts on both sides
                    // of an unchanged day still give two ranges. Old 3,3,3,3 and new 2,2,3,2 give
                    // days 1 to 2 with 2 and day 4 with 2.
                    for (int i = 0; i < belegung.Length; i++)
                    {
                        if (!belegung.Substring(i, 1).Equals("x"))
                        {
                            int neueAnzahl = (int)htBelegung[belegung.Substring(i, 1)];
                            if (anzahl != neueAnzahl)
                            {
                                if (oblm != null)
                                {
                                    obml.Add(oblm);
                                }
                                oblm = new OtaBelegungMeldung();
                                oblm.Von = startDatum.AddDays(i);
                                oblm.Bis = startDatum.AddDays(i);
                                oblm.Anzahl = neueAnzahl;
                                anzahl = neueAnzahl;
                            }
                            else
                            {
                                oblm.Bis = startDatum.AddDays(i);
                            }
                        }
                        else
                        {
                            if (oblm != null)
                            {
                                obml.Add(oblm);
                                oblm = null;
                            }
                            anzahl = -1;
                        }
                    }
                    if (oblm != null)
                    {
                        obml.Add(oblm);
                        oblm = null;
                    }
                }
            }
            return obml;
        }

        /// <summary>
        /// Builds the ranges for one occupancy row, sends them if there are any and reports
        /// progress. It returns ERROR when the endpoint reply is flagged erroneous, and an empty
        /// string otherwise, including when there was nothing to send.
        /// </summary>
        private string doTransfer(OtaBelegungStruct obs, BackgroundWorker bw, int anzahlMandanten, int anzahlSaetze, ref int done, database db)
        {
            List<OtaBelegungMeldung> obml = getMeldungen(obs);
            string erroneous = "";
            if (obml.Count > 0)
            {
                if (changeBelegung(obml, obs.ExtId, db).Erroneous) {
                    erroneous = "ERROR";
                }
                done++;
                // Example: 2 clients, 5 rows, 2 ranges and done 3 give 100 / 2 / 5 = 10, then 10 /
                // 2 * 3 = 15. Zero is raised to 1 and values above 100 are capped before rounding.
                double wert = ((double)100 / anzahlMandanten / anzahlSaetze) / obml.Count * done;
                if (wert == 0)
                {
                    wert = 1;
                }
                else if (wert > 100)
                {
                    wert = 100;
                }
                // The {0:0} format rounds the value and int.Parse reads it back, which works in
                // any culture because no decimal separator remains.
                bw.ReportProgress(int.Parse(string.Format("{0:0}", wert)));
            }
            return erroneous;
        }

        /// <summary>
        /// Sends a list of occupancy ranges for one room code in a single OTA_HotelInvCountNotifRQ,
        /// clipping ranges to the window from today to two years ahead. It can also write a
        /// transfer log with one detail per range. Ranges outside the window leave their slot in
        /// the inventory array empty.
        /// </summary>
        public OtaDorderelRequestReturn changeBelegung(List<OtaBelegungMeldung> listMeldungen, string invcode, database db)
        {
            OtaTransLogBean otlb = null;
            OtaTransLogDetailBean otldb = null;

            ParameterBean pb = new ParameterBean(db);
            OtaTransLogStruct otls = null;
            bool logWithParam = false;
            ParameterStruct ps = pb.get("otaTransLog");
            // Logging is on only when the parameter exists with the exact value ein. The log beans
            // are created only in that case, and logWithParam guards every later use of them.
            if (ps != null && ps.Wert.Equals("ein")) {
                otlb = new OtaTransLogBean(db);
                otldb = new OtaTransLogDetailBean(db);
                logWithParam = true;
            }

            OTADorderel.OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ rq = new OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ();

            rq.Target = OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQTarget.Item1;
            rq.TargetSpecified = false;
            rq.TimeStamp = DateTime.Now;
            rq.TimeStampSpecified = true;
            rq.Version = 3;

            rq.Inventories = new OTA_HotelInvCountNotifRQ.InvCountType();
            rq.Inventories.HotelCode = login.HotelCode;
            // The array has one slot per range, but a slot is filled only when its range passes
            // the date checks below.
            rq.Inventories.Inventory = new OTA_HotelInvCountNotifRQ.BaseInvCountType[listMeldungen.Count];

            if (logWithParam) {
                // The log header is saved before any detail is built, and each detail is created
                // with otls.id as it stands after that save.
                otls = new OtaTransLogStruct();
                otls.at = DateTime.Now;
                otls.hotelcode = Login.HotelCode;
                otls.extSystem = "Dorderel";
                otls.anzmeld = listMeldungen.Count;
                otlb.save(otls);
            }

            for (int i = 0; i < listMeldungen.Count; i++)
            {
                OtaBelegungMeldung oblm = listMeldungen[i];

                OtaTransLogDetailStruct otlds = null;
                if (logWithParam)
                {
                    otlds = new OtaTransLogDetailStruct(otls.id);
                    otlds.von = oblm.Von;
                    otlds.bis = oblm.Bis;
                    // The logged status uses only the two-year test: skip beyond it, transfer
                    // otherwise.
                    if (oblm.Von.CompareTo(DateTime.Today.AddYears(2)) > 0)
                    {
                        otlds.status = "skip";
                    }
                    else
                    {
                        otlds.status = "transfer";
                    }
                    otlds.invcode = invcode;
                    otlds.anzahl = oblm.Anzahl;
                    otls.listDetails.Add(otlds);
                }

                // A range is sent only if it starts no later than today plus two years and ends
                // today or later; a start in the past is moved to today. A range from three days
                // ago to four days ahead is sent as today to four days ahead.
                if (oblm.Von.CompareTo(DateTime.Today.AddYears(2)) <= 0)
                {
                    if (oblm.Bis.CompareTo(DateTime.Today) >= 0)
                    {
                        if (oblm.Von.CompareTo(DateTime.Today) < 0)
                        {
                            oblm.Von = DateTime.Today;
                        }
                        if (oblm.Bis.CompareTo(oblm.Von) >= 0)
                        {
                            rq.Inventories.Inventory[i] = new OTA_HotelInvCountNotifRQ.BaseInvCountType();
                            rq.Inventories.Inventory[i].StatusApplicationControl = new OTA_HotelInvCountNotifRQ.StatusApplicationControlType();
                            rq.Inventories.Inventory[i].StatusApplicationControl.Start = string.Format("{0:0000}-{1:00}-{2:00}", oblm.Von.Year, oblm.Von.Month, oblm.Von.Day);
                            rq.Inventories.Inventory[i].StatusApplicationControl.End = string.Format("{0:0000}-{1:00}-{2:00}", oblm.Bis.Year, oblm.Bis.Month, oblm.Bis.Day);
                            rq.Inventories.Inventory[i].StatusApplicationControl.InvTypeCode = invcode;
                            rq.Inventories.Inventory[i].InvCounts = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount[1];
                            rq.Inventories.Inventory[i].InvCounts[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount();
                            // The count is written as plain text, and CountType is 2 for every
                            // range.
                            rq.Inventories.Inventory[i].InvCounts[0].Count = string.Format("{0}", oblm.Anzahl);
                            rq.Inventories.Inventory[i].InvCounts[0].CountType = "2";
                        }
                    }
                }
            }
            StringWriter sw = new StringWriter();
            XmlSerializer xs = new XmlSerializer(rq.GetType());
            xs.Serialize(sw, rq);
            string calendarXML = sw.ToString();
            calendarXML = calendarXML.Replace("xmlns=\"http://www.opentravel.org/OTA/2003/05\"", "xmlns=\"http://www.opentravel.org/OTA/2003/05\" xsi:schemaLocation=\"http://www.opentravel.org/OTA/2003/05 OTA_HotelInvCountNotifRQ.xsd\"");
            OtaDorderelRequestReturn oorr = doRequest(calendarXML, DORDEREL_URL_DATA, false);

            // After sending, the header is saved a second time with the request text, the reply
            // text and result 1 for success or 0 for an erroneous reply. Then every detail is
            // saved.
            if (logWithParam) { 
                otls.requestxml = calendarXML;
                otls.resultxml = oorr.Result;
                if (!oorr.Erroneous)
                {
                    otls.result = 1;
                }
                else
                {
                    otls.result = 0;
                }
                otlb.save(otls);
                foreach (OtaTransLogDetailStruct detail in otls.listDetails)
                {
                    otldb.save(detail);
                }
            }

            return oorr;
        }

        /// <summary>
        /// Sends a single range with the given count for one room code. Unlike the list version, it
        /// does no date clipping, no logging and adds no schemaLocation attribute. Only the date
        /// parts of dtVon and dtBis are written.
        /// </summary>
        public OtaDorderelRequestReturn changeBelegung(DateTime dtVon, DateTime dtBis, string invcode, int count)
        {
            OTADorderel.OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ rq = new OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ();

            rq.Target = OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQTarget.Item1;
            rq.TargetSpecified = false;
            rq.TimeStamp = DateTime.Now;
            rq.TimeStampSpecified = true;
            rq.Version = 3;

            rq.Inventories = new OTA_HotelInvCountNotifRQ.InvCountType();
            rq.Inventories.HotelCode = login.HotelCode;
            rq.Inventories.Inventory = new OTA_HotelInvCountNotifRQ.BaseInvCountType[1];
            rq.Inventories.Inventory[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountType();
            rq.Inventories.Inventory[0].StatusApplicationControl = new OTA_HotelInvCountNotifRQ.StatusApplicationControlType();
            rq.Inventories.Inventory[0].StatusApplicationControl.Start = string.Format("{0:0000}-{1:00}-{2:00}", dtVon.Year, dtVon.Month, dtVon.Day);
            rq.Inventories.Inventory[0].StatusApplicationControl.End = string.Format("{0:0000}-{1:00}-{2:00}", dtBis.Year, dtBis.Month, dtBis.Day);
            rq.Inventories.Inventory[0].StatusApplicationControl.InvTypeCode = invcode;
            rq.Inventories.Inventory[0].InvCounts = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount[1];
            rq.Inventories.Inventory[0].InvCounts[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount();
            rq.Inventories.Inventory[0].InvCounts[0].Count = string.Format("{0}", count);
            rq.Inventories.Inventory[0].InvCounts[0].CountType = "2";

            StringWriter sw = new StringWriter();
            XmlSerializer xs = new XmlSerializer(rq.GetType());
            xs.Serialize(sw, rq);
            string calendarXML = sw.ToString();
            return doRequest(calendarXML, DORDEREL_URL_DATA, false);
        }

        /// <summary>
        /// Sends one rate message built from constants: rate plan STAY, room type EZ, one guest, an
        /// after-tax amount of 100, from today to three days ahead. Only the hotel code comes from
        /// the login, and LastError is cleared first.
        /// </summary>
        public OtaDorderelRequestReturn setPreise()
        {
            LastError = "";

            OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQ rq = new OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQ();
            rq.Target = OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQTarget.Item1;
            rq.TargetSpecified = false;
            rq.TimeStamp = DateTime.Now;
            rq.TimeStampSpecified = true;
            rq.Version = 5;
            rq.RateAmountMessages = new OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQRateAmountMessages();
            rq.RateAmountMessages.HotelCode = Login.HotelCode;
            rq.RateAmountMessages.RateAmountMessage = new OTA_HotelRateAmountNotifRQ.RateAmountMessageType[1];
            rq.RateAmountMessages.RateAmountMessage[0] = new OTA_HotelRateAmountNotifRQ.RateAmountMessageType();
            rq.RateAmountMessages.RateAmountMessage[0].StatusApplicationControl = new OTA_HotelRateAmountNotifRQ.StatusApplicationControlType();
            // Of the two assignments to RatePlanCodeType, the second one, Item1, is the value that
            // gets serialized.
            rq.RateAmountMessages.RateAmountMessage[0].StatusApplicationControl.RatePlanCodeType = OTA_HotelRateAmountNotifRQ.StatusApplicationControlTypeRatePlanCodeType.Item0;
            rq.RateAmountMessages.RateAmountMessage[0].StatusApplicationControl.RatePlanCodeType = OTA_HotelRateAmountNotifRQ.StatusApplicationControlTypeRatePlanCodeType.Item1;
            rq.RateAmountMessages.RateAmountMessage[0].StatusApplicationControl.RatePlanCode = "STAY";
            rq.RateAmountMessages.RateAmountMessage[0].StatusApplicationControl.InvTypeCode = "EZ";
            rq.RateAmountMessages.RateAmountMessage[0].Rates = new OTA_HotelRateAmountNotifRQ.RateAmountMessageTypeRate[1];
            rq.RateAmountMessages.RateAmountMessage[0].Rates[0] = new OTA_HotelRateAmountNotifRQ.RateAmountMessageTypeRate();
            rq.RateAmountMessages.RateAmountMessage[0].Rates[0].Start = string.Format("{0:0000}-{1:00}-{2:00}", DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
            rq.RateAmountMessages.RateAmountMessage[0].Rates[0].End = string.Format("{0:0000}-{1:00}-{2:00}", DateTime.Today.AddDays(3).Year, DateTime.Today.AddDays(3).Month, DateTime.Today.AddDays(3).Day);
            rq.RateAmountMessages.RateAmountMessage[0].Rates[0].BaseByGuestAmts = new OTA_HotelRateAmountNotifRQ.RateUploadTypeBaseByGuestAmt[1];
            rq.RateAmountMessages.RateAmountMessage[0].Rates[0].BaseByGuestAmts[0] = new OTA_HotelRateAmountNotifRQ.RateUploadTypeBaseByGuestAmt();
            rq.RateAmountMessages.RateAmountMessage[0].Rates[0].BaseByGuestAmts[0].NumberOfGuests = "1";
            rq.RateAmountMessages.RateAmountMessage[0].Rates[0].BaseByGuestAmts[0].AmountAfterTax = 100;
            rq.RateAmountMessages.RateAmountMessage[0].Rates[0].BaseByGuestAmts[0].AgeQualifyingCode = "10";
            rq.RateAmountMessages.RateAmountMessage[0].Rates[0].BaseByGuestAmts[0].AmountAfterTaxSpecified = true;

            StringWriter sw = new StringWriter();
            XmlSerializer xs = new XmlSerializer(rq.GetType());
            xs.Serialize(sw, rq);
            string calendarXML = sw.ToString();
            calendarXML = calendarXML.Replace("xmlns=\"http://www.opentravel.org/OTA/2003/05\"", "xmlns=\"http://www.opentravel.org/OTA/2003/05\" xsi:schemaLocation=\"http://www.opentravel.org/OTA/2003/05 OTA_HotelRateAmountNotifRQ.xsd\"");
            return doRequest(calendarXML, DORDEREL_URL_DATA, false);
        }

        /// <summary>
        /// Sends prices grouped by the lists returned by the bean. Rows that already ended are
        /// marked done without being sent. The others are grouped, and each group is sent as its
        /// own request. When a request succeeds, every row of the sent group is marked done.
        /// </summary>
        public void transferPreise(database db, int mandantid, BackgroundWorker bw, int anzahlMandanten)
        {
            OtaPreiseBean opb = new OtaPreiseBean(db);
            // Each list from the bean is one pass below, and the same progress value is reported
            // after each list.
            SortedDictionary<string, List<OtaPreiseStruct>> ht = opb.getOtaPreise2(mandantid, "Dorderel");
            if (ht.Count > 0)
            {
                try
                {
                    OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQ rq = null;

                    // htUebertragen starts empty for each list, so a group never spans two lists.
                    foreach (List<OtaPreiseStruct> ops in ht.Values) {
                        Hashtable htUebertragen = new Hashtable();
                        List<OtaPreiseStruct> opsl = null;
                        string key = "";
                        foreach (OtaPreiseStruct ops1 in ops)
                        {
                            // A row whose end date is before today is marked done and saved
                            // without being sent; rows ending today or later are grouped.
                            if (ops1.Bis.CompareTo(DateTime.Today) < 0)
                            {
                                ops1.Status = Constants.OTA_STATUS_DONE;
                                opb.save(ops1, ops1.Id);
                            }
                            else
                            {
                                // The group key is room code, rate plan, both dates as short date
                                // strings in the current culture, and the age range. Rows sharing
                                // it describe one room, plan and period, so their amounts go into
                                // one message.
                                key = string.Format("{0}|{1}|{2}|{3}|{4}|{5}", ops1.ExtId, ops1.RatePlanCode, ops1.Von.ToShortDateString(), ops1.Bis.ToShortDateString(), ops1.AlterVon, ops1.AlterBis);
                                if (!htUebertragen.ContainsKey(key))
                                {
                                    opsl = new List<OtaPreiseStruct>();
                                    htUebertragen.Add(key, opsl);
                                }
                                else
                                {
                                    opsl = (List<OtaPreiseStruct>)htUebertragen[key];
                                }
                                opsl.Add(ops1);
                            }
                        }

                        rq = new OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQ();
                        rq.Target = OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQTarget.Item1;
                        rq.TargetSpecified = false;
                        rq.TimeStamp = DateTime.Now;
                        rq.TimeStampSpecified = true;
                        rq.Version = 1;
                        rq.RateAmountMessages = new OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQRateAmountMessages();
                        rq.RateAmountMessages.HotelCode = Login.HotelCode;
                        // The array is sized to all rows of the list, an upper bound on the number
                        // of groups.
                        rq.RateAmountMessages.RateAmountMessage = new OTA_HotelRateAmountNotifRQ.RateAmountMessageType[ops.Count];
                        int r = 0;
                        foreach (DictionaryEntry de in htUebertragen)
                        {
                            int ipBis = 0;
                            int iaBis = 0;

                            opsl = (List<OtaPreiseStruct>)de.Value;
                            Hashtable d = new Hashtable();
                            foreach (OtaPreiseStruct ops2 in opsl)
                            {
                                // Within a group only the first row per Key2 is used. Later
                                // duplicates are ignored.
                                if (!d.ContainsKey(ops2.Key2))
                                {
                                    d.Add(ops2.Key2, ops2);
                                }
                            }
                            // Any exception for a group is swallowed by the catch that closes this
                            // block; that group's rows then keep their status.
                            try
                            {
                                rq.RateAmountMessages.RateAmountMessage[r] = new OTA_HotelRateAmountNotifRQ.RateAmountMessageType();
                                rq.RateAmountMessages.RateAmountMessage[r].StatusApplicationControl = new OTA_HotelRateAmountNotifRQ.StatusApplicationControlType();
                                rq.RateAmountMessages.RateAmountMessage[r].StatusApplicationControl.RatePlanCodeType = OTA_HotelRateAmountNotifRQ.StatusApplicationControlTypeRatePlanCodeType.Item0;
                                rq.RateAmountMessages.RateAmountMessage[r].StatusApplicationControl.RatePlanCodeType = OTA_HotelRateAmountNotifRQ.StatusApplicationControlTypeRatePlanCodeType.Item1;
                                rq.RateAmountMessages.RateAmountMessage[r].Rates = new OTA_HotelRateAmountNotifRQ.RateAmountMessageTypeRate[1];
                                rq.RateAmountMessages.RateAmountMessage[r].Rates[0] = new OTA_HotelRateAmountNotifRQ.RateAmountMessageTypeRate();
                                // Both amount arrays get one slot per distinct Key2. Each entry
                                // fills exactly one of them, so the unused tail slots stay null.
                                rq.RateAmountMessages.RateAmountMessage[r].Rates[0].BaseByGuestAmts = new OTA_HotelRateAmountNotifRQ.RateUploadTypeBaseByGuestAmt[d.Count];
                                rq.RateAmountMessages.RateAmountMessage[r].Rates[0].AdditionalGuestAmounts = new OTA_HotelRateAmountNotifRQ.RateUploadTypeAdditionalGuestAmount[d.Count];
                                foreach (DictionaryEntry de1 in d)
                                {
                                    OtaPreiseStruct opx = (OtaPreiseStruct)de1.Value;
                                    // Room code, rate plan, start and end are rewritten by every
                                    // entry, which gives the same values each time because the
                                    // group key gives all entries the same room code, plan and day
                                    // range.
                                    rq.RateAmountMessages.RateAmountMessage[r].StatusApplicationControl.InvTypeCode = opx.ExtId;
                                    rq.RateAmountMessages.RateAmountMessage[r].StatusApplicationControl.RatePlanCode = opx.RatePlanCode;
                                    // Start is clipped to today and End capped at today plus two
                                    // years. An entry whose end lies before its start adds no
                                    // amount, but its row is still marked done if the request
                                    // succeeds.
                                    if (opx.Von.CompareTo(DateTime.Today) < 0)
                                    {
                                        rq.RateAmountMessages.RateAmountMessage[r].Rates[0].Start = string.Format("{0:0000}-{1:00}-{2:00}", DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                                    }
                                    else
                                    {
                                        rq.RateAmountMessages.RateAmountMessage[r].Rates[0].Start = string.Format("{0:0000}-{1:00}-{2:00}", opx.Von.Year, opx.Von.Month, opx.Von.Day);
                                    }
                                    if (opx.Bis.CompareTo(opx.Von) >= 0)
                                    {
                                        if (opx.Bis.CompareTo(DateTime.Today.AddYears(2)) > 0)
                                        {
                                            DateTime newBis = DateTime.Today.AddYears(2);
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].End = string.Format("{0:0000}-{1:00}-{2:00}", newBis.Year, newBis.Month, newBis.Day);
                                        }
                                        else
                                        {
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].End = string.Format("{0:0000}-{1:00}-{2:00}", opx.Bis.Year, opx.Bis.Month, opx.Bis.Day);
                                        }

                                        // Rows with both ages 0 are base prices for AnzPers guests
                                        // with age code 10. Any other age range becomes an
                                        // additional guest amount with age code 8, using the range
                                        // as MinAge and MaxAge. A row for 2 persons at 150 gives a
                                        // base amount of 150 for two guests; a row for ages 3 to
                                        // 12 at 20 gives an additional amount of 20.
                                        if (opx.AlterVon == 0 && opx.AlterBis == 0)
                                        {
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].BaseByGuestAmts[ipBis] = new OTA_HotelRateAmountNotifRQ.RateUploadTypeBaseByGuestAmt();
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].BaseByGuestAmts[ipBis].NumberOfGuests = string.Format("{0}", opx.AnzPers);
                                            // The price is formatted and parsed with the invariant
                                            // culture, so the result does not depend on the
                                            // machine's decimal separator. For example, 89.5
                                            // becomes "89.5", which parses back to 89.5.
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].BaseByGuestAmts[ipBis].AmountAfterTax = decimal.Parse(string.Format(CultureInfo.InvariantCulture, "{0}", opx.Preis), CultureInfo.InvariantCulture);
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].BaseByGuestAmts[ipBis].AmountAfterTaxSpecified = true;
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].BaseByGuestAmts[ipBis].AgeQualifyingCode = "10";
                                            ipBis++;
                                        }
                                        else
                                        {
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].AdditionalGuestAmounts[iaBis] = new OTA_HotelRateAmountNotifRQ.RateUploadTypeAdditionalGuestAmount();
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].AdditionalGuestAmounts[iaBis].Amount = decimal.Parse(string.Format(CultureInfo.InvariantCulture, "{0}", opx.Preis), CultureInfo.InvariantCulture);
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].AdditionalGuestAmounts[iaBis].AmountSpecified = true;
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].AdditionalGuestAmounts[iaBis].AgeQualifyingCode = "8";
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].AdditionalGuestAmounts[iaBis].MinAge = string.Format("{0}", opx.AlterVon);
                                            rq.RateAmountMessages.RateAmountMessage[r].Rates[0].AdditionalGuestAmounts[iaBis].MaxAge = string.Format("{0}", opx.AlterBis);
                                            iaBis++;
                                        }
                                    }
                                }

                                StringWriter sw = new StringWriter();
                                XmlSerializer xs = new XmlSerializer(rq.GetType());
                                xs.Serialize(sw, rq);
                                string calendarXML = sw.ToString();
                                calendarXML = calendarXML.Replace("xmlns=\"http://www.opentravel.org/OTA/2003/05\"", "xmlns=\"http://www.opentravel.org/OTA/2003/05\" xsi:schemaLocation=\"http://www.opentravel.org/OTA/2003/05 OTA_HotelRateAmountNotifRQ.xsd\"");
                                OtaDorderelRequestReturn oorr = doRequest(calendarXML, DORDEREL_URL_DATA, false);
                                // On success every row of this group is marked done.
                                if (!oorr.Erroneous)
                                {
                                    // im OTA als uebertragen kennzeichnen
                                    foreach (OtaPreiseStruct ops1 in opsl)
                                    {
                                        ops1.Status = Constants.OTA_STATUS_DONE;
                                        opb.save(ops1, ops1.Id);
                                    }
                                }
                                r = 0;
                            }
                            catch (Exception) { }
                        }

                        // Integer division: 3 clients and 40 lists give 100 / 3 = 33, then 33 / 40
                        // = 0, which is raised to 1.
                        int x = 100 / anzahlMandanten / ht.Count;
                        if (x == 0)
                        {
                            x = 1;
                        }
                        bw.ReportProgress(x);
                    }
                }
                catch(InvalidOperationException e)
                {
                    // An InvalidOperationException raised outside the per-group try ends the
                    // remaining lists and is shown in a message box; other exception types there
                    // propagate to the caller.
                    MessageBox.Show(e.ToString());
                }
            }
        }

        /// <summary>
        /// Sends stay restrictions for all pending condition rows of a client in one
        /// OTA_HotelBookingRuleNotifRQ. Rows are expanded into one entry per service, rate plan and
        /// day, and gaps are filled from the general conditions table. Days with identical values
        /// are merged into rule messages. On success, every id collected with a message is marked
        /// transferred.
        /// </summary>
        public void transferKonditionen(database db, int mandantId, System.ComponentModel.BackgroundWorker bw, int anzahlMandanten)
        {
            OtaKonditionenBean okb = new OtaKonditionenBean(db);
            List<OtaKonditionenStruct> okl = okb.getOtaKonditionen(mandantId, "Dorderel");
            OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQ rq = null;
            if (okl.Count > 0)
            {
                try
                {
                    // SortedDictionary keeps the per-day entries in key order, and the merging
                    // pass below visits them in that order.
                    SortedDictionary<string, KondReqStruct> htKondReqs = new SortedDictionary<string, KondReqStruct>();
                    Hashtable htLeistungen = new Hashtable();
                    Hashtable htRateplan = new Hashtable();
                    Hashtable idsUebertragen = new Hashtable();
                    string key = "";
                    foreach (OtaKonditionenStruct oos in okl)
                    {
                        // VorausFrist rows are never sent; they are marked done right away.
                        if (oos.Bereich.Equals("VorausFrist"))
                        {
                            oos.Status = Constants.OTA_STATUS_DONE;
                            okb.save(oos, oos.Id);
                        }
                        else {
                            // Rows ending before today are closed. The rest are clipped to the
                            // window from today to 24 months ahead. A row whose clipped end lies
                            // before its clipped start is also closed and saved with the clipped
                            // dates.
                            if (oos.Bis.CompareTo(DateTime.Today) < 0)
                            {
                                oos.Status = Constants.OTA_STATUS_DONE;
                                okb.save(oos, oos.Id);
                            }
                            else
                            {
                                if (oos.Bis.CompareTo(DateTime.Today.AddMonths(24)) > 0)
                                {
                                    oos.Bis = DateTime.Today.AddMonths(24);
                                }
                                if (oos.Von.CompareTo(DateTime.Today) < 0)
                                {
                                    oos.Von = DateTime.Today;
                                }
                                if (oos.Bis.CompareTo(oos.Von) < 0)
                                {
                                    oos.Status = Constants.OTA_STATUS_DONE;
                                    okb.save(oos, oos.Id);
                                }
                                else
                                {
                                    KondReqStruct krs = null;

                                    // Each day of the clipped range gets one entry keyed by
                                    // service id, rate plan and the date as yyyyMMdd. An entry
                                    // collects the ids of every contributing row. For each of
                                    // Anreise, Abreise and Mintage, the value of the last row seen
                                    // for that day wins.
                                    foreach (DateTime dt in Util.EachDay(oos.Von, oos.Bis))
                                    {
                                        key = string.Format("{3}|{4}|{0:0000}{1:00}{2:00}", dt.Year, dt.Month, dt.Day, oos.LeistungId, oos.RatePlanCode);
                                        if (!htKondReqs.ContainsKey(key))
                                        {
                                            krs = new KondReqStruct(dt, oos.LeistungId, oos.RatePlanCode, oos.ExtId);
                                            htKondReqs.Add(key, krs);
                                        }
                                        else
                                        {
                                            krs = htKondReqs[key];
                                        }
                                        if (!krs.htIds.ContainsKey(oos.Id))
                                        {
                                            krs.htIds.Add(oos.Id, oos.Id);
                                        }

                                        if (oos.Bereich.Equals("Abreise"))
                                        {
                                            krs.abreiseWert = oos.Wert;
                                        }
                                        else
                                        {
                                            if (oos.Bereich.Equals("Anreise"))
                                            {
                                                krs.anreiseWert = oos.Wert;
                                            }
                                            else {
                                                if (oos.Bereich.Equals("Mintage"))
                                                {
                                                    krs.mintageWert = oos.Wert;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                    KonditionenBean kb = new KonditionenBean(db);
                    foreach (KeyValuePair<string, KondReqStruct> de in htKondReqs)
                    {
                        KondReqStruct krs = de.Value;
                        // Values still at -1 after the rows were read are looked up in the general
                        // conditions for that service and day, taking the first match. Without a
                        // match they stay -1 and are sent that way.
                        if (krs.anreiseWert == -1)
                        {
                            List<KonditionenStruct> lks = kb.getKonditionen(krs.leistungid, "Anreise", krs.datum, krs.datum, "");
                            if (lks != null && lks.Count > 0)
                            {
                                krs.anreiseWert = lks[0].Wert;
                            }
                        }
                        if (krs.abreiseWert == -1)
                        {
                            List<KonditionenStruct> lks = kb.getKonditionen(krs.leistungid, "Abreise", krs.datum, krs.datum, "");
                            if (lks != null && lks.Count > 0)
                            {
                                krs.abreiseWert = lks[0].Wert;
                            }
                        }
                        if (krs.mintageWert == -1)
                        {
                            List<KonditionenStruct> lks = kb.getKonditionen(krs.leistungid, "Mintage", krs.datum, krs.datum, "");
                            if (lks != null && lks.Count > 0)
                            {
                                krs.mintageWert = lks[0].Wert;
                            }
                        }
                    }

                    string comparekey = "";
                    string keyy = "";
                    Hashtable keys = new Hashtable();
                    List<OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage> listMessages = new List<OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage>();
                    List<Hashtable> listKeys = new List<Hashtable>();
                    OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage orm = null;
                    foreach (KeyValuePair<string, KondReqStruct> de in htKondReqs)
                    {
                        KondReqStruct krs = de.Value;
                        // A change of service, plan or any of the three values starts a new rule
                        // message, and the finished one is queued together with its id set.
                        keyy = string.Format("{0}|{1}|{2}|{3}|{4}", krs.leistungid, krs.rateplancode, krs.anreiseWert, krs.abreiseWert, krs.mintageWert);

                        if (comparekey.Length == 0 || !keyy.Equals(comparekey))
                        {
                            if (comparekey.Length > 0)
                            {
                                // abschliessen und rueckmelden
                                listMessages.Add(orm);
                                listKeys.Add(keys);
                            }
                            keys = new Hashtable();

                            comparekey = string.Format("{0}|{1}|{2}|{3}|{4}", krs.leistungid, krs.rateplancode, krs.anreiseWert, krs.abreiseWert, krs.mintageWert);

                            orm = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage();
                            orm.StatusApplicationControl = new OTA_HotelBookingRuleNotifRQ.StatusApplicationControlType();
                            orm.StatusApplicationControl.InvTypeCode = krs.extId;
                            orm.StatusApplicationControl.RatePlanCode = krs.rateplancode;
                            // A new message covers only its first day; the days that follow extend
                            // End while they are consecutive.
                            orm.StatusApplicationControl.Start = string.Format("{0:0000}-{1:00}-{2:00}", krs.datum.Year, krs.datum.Month, krs.datum.Day);
                            orm.StatusApplicationControl.End = string.Format("{0:0000}-{1:00}-{2:00}", krs.datum.Year, krs.datum.Month, krs.datum.Day);

                            // Restriction Item1 follows anreiseWert and Item2 follows abreiseWert,
                            // each with Status Item0 when the value is 1 and Item1 otherwise.
                            // Item0 gets Status Item1 only when neither value is 1. The four
                            // branches cover every combination, so BookingRules is always set
                            // before the stay length is added.
                            if (krs.anreiseWert == 1 && krs.abreiseWert == 1)
                            {
                                orm.BookingRules = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule[3];

                                orm.BookingRules[0] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();
                                orm.BookingRules[1] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();
                                orm.BookingRules[2] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();

                                orm.BookingRules[0].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();
                                orm.BookingRules[1].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();
                                orm.BookingRules[2].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();

                                orm.BookingRules[0].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Item0;
                                orm.BookingRules[0].RestrictionStatus.RestrictionSpecified = true;
                                orm.BookingRules[0].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Item0;
                                orm.BookingRules[0].RestrictionStatus.StatusSpecified = true;
                                orm.BookingRules[1].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Item1;
                                orm.BookingRules[1].RestrictionStatus.RestrictionSpecified = true;
                                orm.BookingRules[1].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Item0;
                                orm.BookingRules[1].RestrictionStatus.StatusSpecified = true;
                                orm.BookingRules[2].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Item2;
                                orm.BookingRules[2].RestrictionStatus.RestrictionSpecified = true;
                                orm.BookingRules[2].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Item0;
                                orm.BookingRules[2].RestrictionStatus.StatusSpecified = true;
                            }
                            else if (krs.anreiseWert != 1 && krs.abreiseWert != 1)
                            {
                                orm.BookingRules = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule[3];

                                orm.BookingRules[0] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();
                                orm.BookingRules[1] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();
                                orm.BookingRules[2] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();

                                orm.BookingRules[0].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();
                                orm.BookingRules[1].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();
                                orm.BookingRules[2].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();

                                orm.BookingRules[0].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Item0;
                                orm.BookingRules[0].RestrictionStatus.RestrictionSpecified = true;
                                orm.BookingRules[0].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Item1;
                                orm.BookingRules[0].RestrictionStatus.StatusSpecified = true;
                                orm.BookingRules[1].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Item1;
                                orm.BookingRules[1].RestrictionStatus.RestrictionSpecified = true;
                                orm.BookingRules[1].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Item1;
                                orm.BookingRules[1].RestrictionStatus.StatusSpecified = true;
                                orm.BookingRules[2].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Item2;
                                orm.BookingRules[2].RestrictionStatus.RestrictionSpecified = true;
                                orm.BookingRules[2].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Item1;
                                orm.BookingRules[2].RestrictionStatus.StatusSpecified = true;
                            }
                            else if (krs.anreiseWert == 1)
                            {
                                orm.BookingRules = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule[3];

                                orm.BookingRules[0] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();
                                orm.BookingRules[1] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();
                                orm.BookingRules[2] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();

                                orm.BookingRules[0].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();
                                orm.BookingRules[1].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();
                                orm.BookingRules[2].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();

                                orm.BookingRules[0].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Item0;
                                orm.BookingRules[0].RestrictionStatus.RestrictionSpecified = true;
                                orm.BookingRules[0].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Item0;
                                orm.BookingRules[0].RestrictionStatus.StatusSpecified = true;
                                orm.BookingRules[1].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Item2;
                                orm.BookingRules[1].RestrictionStatus.RestrictionSpecified = true;
                                orm.BookingRules[1].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Item1;
                                orm.BookingRules[1].RestrictionStatus.StatusSpecified = true;
                                orm.BookingRules[2].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Item1;
                                orm.BookingRules[2].RestrictionStatus.RestrictionSpecified = true;
                                orm.BookingRules[2].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Item0;
                                orm.BookingRules[2].RestrictionStatus.StatusSpecified = true;
                            }
                            else if (krs.abreiseWert == 1)
                            {
                                orm.BookingRules = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule[3];

                                orm.BookingRules[0] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();
                                orm.BookingRules[1] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();
                                orm.BookingRules[2] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();

                                orm.BookingRules[0].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();
                                orm.BookingRules[1].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();
                                orm.BookingRules[2].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();

                                orm.BookingRules[0].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Item0;
                                orm.BookingRules[0].RestrictionStatus.RestrictionSpecified = true;
                                orm.BookingRules[0].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Item0;
                                orm.BookingRules[0].RestrictionStatus.StatusSpecified = true;
                                orm.BookingRules[1].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Item1;
                                orm.BookingRules[1].RestrictionStatus.RestrictionSpecified = true;
                                orm.BookingRules[1].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Item1;
                                orm.BookingRules[1].RestrictionStatus.StatusSpecified = true;
                                orm.BookingRules[2].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Item2;
                                orm.BookingRules[2].RestrictionStatus.RestrictionSpecified = true;
                                orm.BookingRules[2].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Item0;
                                orm.BookingRules[2].RestrictionStatus.StatusSpecified = true;
                            }

                            // The minimum stay goes on the first rule only, as mintageWert in time
                            // unit Item3 with MinMax type Item0; a value left at -1 is written as
                            // -1.
                            orm.BookingRules[0].LengthsOfStay = new OTA_HotelBookingRuleNotifRQ.LengthsOfStayTypeLengthOfStay[1];
                            orm.BookingRules[0].LengthsOfStay[0] = new OTA_HotelBookingRuleNotifRQ.LengthsOfStayTypeLengthOfStay();
                            orm.BookingRules[0].LengthsOfStay[0].Time = string.Format("{0}", krs.mintageWert);
                            orm.BookingRules[0].LengthsOfStay[0].TimeUnit = OTA_HotelBookingRuleNotifRQ.TimeUnitType.Item3;
                            orm.BookingRules[0].LengthsOfStay[0].TimeUnitSpecified = true;
                            orm.BookingRules[0].LengthsOfStay[0].MinMaxMessageType = OTA_HotelBookingRuleNotifRQ.LengthsOfStayTypeLengthOfStayMinMaxMessageType.Item0;
                            orm.BookingRules[0].LengthsOfStay[0].MinMaxMessageTypeSpecified = true;

                            // Ids go into a hashtable keyed by themselves, so a row contributing
                            // several days is listed once per message.
                            foreach (DictionaryEntry de1 in krs.htIds)
                            {
                                if (!keys.ContainsKey(de1.Value))
                                {
                                    keys.Add(de1.Value, de1.Value);
                                }
                            }

                            continue;
                        }
                        else
                        {
                            // Vor-Datum + 1 == Aktuelles Datum -> Enddatum anpassen
                            if (DateTime.Parse(orm.StatusApplicationControl.End).AddDays(1).Equals(krs.datum))
                            {
                                // Start and End are kept as yyyy-MM-dd text and parsed again for
                                // each comparison, so krs.datum must carry no time of day for the
                                // adjacency test to match.
                                orm.StatusApplicationControl.End = string.Format("{0:0000}-{1:00}-{2:00}", krs.datum.Year, krs.datum.Month, krs.datum.Day);

                                foreach (DictionaryEntry de1 in krs.htIds)
                                {
                                    if (!keys.ContainsKey(de1.Value))
                                    {
                                        keys.Add(de1.Value, de1.Value);
                                    }
                                }

                                continue;
                            }
                        }
                        // kein Vor-Datum hat genau die Sammelbedingungen -> in Keys aufnehmen
                        if (DateTime.Parse(orm.StatusApplicationControl.Start).CompareTo(krs.datum) <= 0
                            && DateTime.Parse(orm.StatusApplicationControl.End).CompareTo(krs.datum) >= 0)
                        {
                            // A day with the same values that is neither the start of a message
                            // nor adjacent to it adds its ids only if it falls inside the current
                            // message's range.
                            foreach (DictionaryEntry de1 in krs.htIds)
                            {
                                if (!keys.ContainsKey(de1.Value))
                                {
                                    keys.Add(de1.Value, de1.Value);
                                }
                            }
                        }
                    }
                    // The last open message and its id set are queued after the loop. If every row
                    // was closed beforehand, orm is still null and is skipped, the initial empty
                    // id set is queued, and the request below carries no rule messages.
                    if (orm != null)
                    {
                        listMessages.Add(orm);
                    }
                    if (keys != null)
                    {
                        listKeys.Add(keys);
                    }

                    rq = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQ();
                    rq.Target = OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQTarget.Item1;
                    rq.TimeStamp = DateTime.Now;
                    rq.TimeStampSpecified = true;
                    // All messages go out in one request. Ids are gathered from the id set paired
                    // with each message, so a row spanning several messages can appear more than
                    // once in ids.
                    rq.Version = 3.0M;
                    List<int> ids = new List<int>();
                    rq.RuleMessages = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessages();
                    rq.RuleMessages.HotelCode = Login.HotelCode;
                    rq.RuleMessages.RuleMessage = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage[listMessages.Count];
                    for (int i = 0; i < listMessages.Count; i++)
                    {
                        rq.RuleMessages.RuleMessage[i] = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage();
                        rq.RuleMessages.RuleMessage[i] = listMessages[i];

                        keys = listKeys[i];
                        foreach (DictionaryEntry de in keys)
                        {
                            ids.Add((int)de.Value);
                        }
                    }
                    StringWriter sw = new StringWriter();
                    XmlSerializer xs = new XmlSerializer(rq.GetType());
                    xs.Serialize(sw, rq);
                    string calendarXML = sw.ToString();
                    calendarXML = calendarXML.Replace("xmlns=\"http://www.opentravel.org/OTA/2003/05\"", "xmlns=\"http://www.opentravel.org/OTA/2003/05\" xsi:schemaLocation=\"http://www.opentravel.org/OTA/2003/05 OTA_HotelBookingRuleNotifRQ.xsd\"");
                    OtaDorderelRequestReturn oorr = doRequest(calendarXML, DORDEREL_URL_DATA, false);
                    // setTransferedIds runs only for a reply not flagged erroneous; otherwise the
                    // collected ids are not marked.
                    if (!oorr.Erroneous)
                    {
                        okb.setTransferedIds(ids);
                    }

                    // Reported once per call: 2 clients and 30 rows give 100 / 2 = 50, then 50 /
                    // 30 = 1.
                    int x = 100 / anzahlMandanten / okl.Count;
                    if (x == 0)
                    {
                        x = 1;
                    }
                    bw.ReportProgress(x);
                }
                catch (InvalidOperationException e)
                {
                    // Both handlers show the exception in a message box, so no failure after the
                    // rows are loaded reaches the caller, and no ids are marked in that case.
                    MessageBox.Show(e.ToString());
                }
                catch(Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }
    }
}
