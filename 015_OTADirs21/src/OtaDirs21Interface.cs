/*
 * Synchronises a hotel's local database with a remote channel API by posting JSON over HTTPS and
 * reading JSON replies. Every call goes through doRequest. doRequest sends the provider
 * credentials as headers and returns the raw body, or an empty string with the error text in a ref
 * parameter. The get methods pull the inventory and map rooms, rates, child age ranges and add-ons
 * into local structs. The transfer methods read pending occupancy, price and condition records
 * through bean classes, merge them into date ranges, send an "update" request and mark the sent
 * records as transferred when the reply status is "Success". getBuchungen polls recent
 * reservations, stores one local booking per room, and commits a reservation back through
 * confirmBuchung once all its rooms are stored.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using myAccomodation;
using DatabaseHandling;
using System.ComponentModel;

namespace OTADirs21
{
    /**
     * Das Interface für die Kommunikation mit der DIRS21 API
     */
    public class OtaDirs21Interface
    {
        /// <summary>
        /// Base address of the API. doRequest appends the service name, such as "inventory",
        /// "update", "reservations" or "commit", to it. It is static, so a change applies to every
        /// instance in the process.
        /// </summary>
        public static String DIRS21_URL = "https://v3.pms.dirs21.de/api/default/";
        /// <summary>
        /// Credentials and property: providerName and providerPassword go into the request headers,
        /// and propertyID goes into every request body.
        /// </summary>
        private OtaDirs21LoginStruct login;
        /// <summary>
        /// Request timeout in milliseconds, applied to each WebRequest that doRequest creates on
        /// this instance.
        /// </summary>
        private int timeout;
        private String lastError = "";
        /// <summary>
        /// Number of years ahead that changeBelegung still sends. Occupancy ranges starting later
        /// than today plus this many years are left out of the request and logged as "skip".
        /// </summary>
        private int ANZ_JAHRE_TRANSFER = 2;
        /**
         * Der Konstruktor für das Interface
         * 
         * @param l Zugriffsdaten auf die API
         * @param t TimeOut in Millisekunden
         */
        public OtaDirs21Interface(OtaDirs21LoginStruct l, int t)
        {
            // Both values are only stored here. No connection is opened until a request method is
            // called.
            Login = l;
            Timeout = t;
        }

        /**
         * Getter/Setter Methoden
         */
        public String LastError
        {
            get { return lastError; }
            set { lastError = value; }
        }

        public OtaDirs21LoginStruct Login
        {
            get { return login; }
            set { login = value; }
        }

        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        /// <summary>
        /// Authentication happens on every request through the headers set in doRequest. This
        /// method makes no call and returns an empty string.
        /// </summary>
        public String doLogin()
        {
            return "";
        }

        /// <summary>
        /// Certificate callback installed by doRequest. It accepts the server certificate only when
        /// the platform's own validation reported no policy errors.
        /// </summary>
        public bool AcceptValidCertificate(object sender, X509Certificate certification, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /**
         * Absenden der HTTP Request
         * 
         * @param sService Das zu verwendende Webservice
         * @param postData Das zu übertragende JSON
         * @param sException Wenn bei der Verarbeitung eine Exception auftritt, wird sie in diesem Parameter gemeldet
         * 
         * @return Das von der API empfangene JSON
         */
        public String doRequest(String sService, String postData, ref String sException)
        {
            // The service name is appended as is, so "inventory" addresses the inventory endpoint
            // below the base URL.
            String url = DIRS21_URL + sService;
            String result = "";

            try
            {
                // Both ServicePointManager settings are process-wide. They take effect for every
                // later HTTP request in the process, not just this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.ServerCertificateValidationCallback = this.AcceptValidCertificate;
                WebRequest req = WebRequest.Create(url);

                req.Method = "POST";
                // The credentials are sent as custom headers on each POST rather than through a
                // separate login call.
                req.Headers["provider_name"] = Login.providerName;
                req.Headers["provider_password"] = Login.providerPassword;
                // When this timeout expires, GetResponse throws a WebException. The catch below
                // handles it, so the method returns an empty string.
                req.Timeout = Timeout;
                
                // ContentLength must be the byte count of the UTF-8 encoding, not the string
                // length. For example, "ä" is one character but two bytes.
                byte[] data = System.Text.Encoding.UTF8.GetBytes(postData);

                req.ContentType = "application/json";
                req.ContentLength = data.Length;
                // The body is written and the stream disposed before GetResponse is called.
                // HttpWebRequest sends the request only when the response is requested.
                using (Stream stream = req.GetRequestStream())
                    stream.Write(data, 0, data.Length);

                //Get the Response  
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                Stream resStream = response.GetResponseStream();

                // The body is read with the system's default code page. Callers that need UTF-8
                // text turn it back into raw bytes with Encoding.Default and decode those bytes as
                // UTF-8.
                result = new StreamReader(resStream, Encoding.Default).ReadToEnd();
                resStream.Close();
                response.Close();
                
            }
            catch (WebException ex)
            {
                // A non-success HTTP status also arrives here as a WebException from GetResponse.
                // Only the message is kept, and no error body is returned.
                sException = ex.Message;
            }
            catch (Exception ex)
            {
                sException = ex.Message;
            }
                        
            // Empty on any failure. Callers either deserialize it, which yields null for an empty
            // string, or substitute sException as the status.
            return result;
        }

        /**
         * Die Kategorien aus der API holen
         * 
         * @return Eine Liste von Kategorien
         */
        public List<OtaDirs21LeistungenStruct> getKategorien()
        {
            // Returns one entry per room in the inventory. It returns an empty list when the
            // request fails or the reply cannot be deserialized to an object.
            List<OtaDirs21LeistungenStruct> result = new List<OtaDirs21LeistungenStruct>();
            OtaDirs21LeistungenStruct ocs = null;
            // A second instance with the same login is used, so this call always gets a 10-second
            // timeout regardless of this instance's Timeout.
            OtaDirs21Interface otaInterface = new OtaDirs21Interface(Login, 10000);

            InventoryRequest request = new InventoryRequest();
            // Start is local time in "yyyy-MM-ddTHH:mm:ss" form with no offset. For example,
            // 9:05:03 gives "T09:05:03".
            request.Start = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            request.DateTime = DateTime.Now;
            request.Property_id = Login.propertyID;

            string json = JsonConvert.SerializeObject(request);
            string sException = "";

            string ret = otaInterface.doRequest("inventory", json, ref sException);
            // Undoes the default-code-page read in doRequest, so that umlauts in room names decode
            // correctly from UTF-8.
            ret = Encoding.UTF8.GetString(Encoding.Default.GetBytes(ret));

            InventoryResponse response = new InventoryResponse();
            // An empty reply from a failed request deserializes to null, which the check below
            // turns into an empty result.
            response = JsonConvert.DeserializeObject<InventoryResponse>(ret);
            
            if(response!=null)
            {
                // Each room becomes one struct carrying the remote id and the display name.
                foreach(RoomElement element in response.Rooms)
                {
                    ocs = new OtaDirs21LeistungenStruct();
                    ocs.id = element._id;
                    ocs.Bezeichnung = element.Name;
                    result.Add(ocs);
                }
            }

            return result;
        }

        /// <summary>
        /// Same inventory call as getKategorien, but maps the rate entries instead of the rooms.
        /// </summary>
        public List<OtaDirs21RoomRateStruct> getRoomRates()
        {
            List<OtaDirs21RoomRateStruct> result = new List<OtaDirs21RoomRateStruct>();
            OtaDirs21RoomRateStruct ors = null;
            // Uses its own 10-second timeout, independent of this instance's Timeout.
            OtaDirs21Interface otaInterface = new OtaDirs21Interface(Login, 10000);

            InventoryRequest request = new InventoryRequest();
            request.Start = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            request.DateTime = DateTime.Now;
            request.Property_id = Login.propertyID;

            string json = JsonConvert.SerializeObject(request);
            string sException = "";

            string ret = otaInterface.doRequest("inventory", json, ref sException);
            ret = Encoding.UTF8.GetString(Encoding.Default.GetBytes(ret));

            InventoryResponse response = new InventoryResponse();
            response = JsonConvert.DeserializeObject<InventoryResponse>(ret);
            
            if(response!=null)
            {
                // Each rate becomes one struct with remote id and name.
                foreach(RateElement element in response.Rates)
                {
                    ors = new OtaDirs21RoomRateStruct();
                    ors.Id = element._id;
                    ors.Bezeichnung = element.Name;
                    result.Add(ors);
                }
            }

            return result;
        }

        /// <summary>
        /// Same inventory call, mapping the child age brackets: each bracket yields its id and the
        /// inclusive bounds AgeMin and AgeMax as delivered.
        /// </summary>
        public List<OtaDirs21ChildrenStruct> getChildren()
        {
            List<OtaDirs21ChildrenStruct> result = new List<OtaDirs21ChildrenStruct>();
            OtaDirs21ChildrenStruct orc = null;
            OtaDirs21Interface otaInterface = new OtaDirs21Interface(Login, 10000);

            InventoryRequest request = new InventoryRequest();
            request.Start = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            request.DateTime = DateTime.Now;
            request.Property_id = Login.propertyID;

            string json = JsonConvert.SerializeObject(request);
            string sException = "";

            // The reply is parsed directly as read, without the UTF-8 re-decoding the other
            // inventory methods apply. Only ids and ages are taken from it.
            string ret = otaInterface.doRequest("inventory", json, ref sException);
            InventoryResponse response = new InventoryResponse();
            response = JsonConvert.DeserializeObject<InventoryResponse>(ret);

            if(response!=null)
            {
                foreach(RangeElement element in response.Children)
                {
                    orc = new OtaDirs21ChildrenStruct();
                    orc.Id = element._id;
                    orc.AgeMin = element.AgeMin;
                    orc.AgeMax = element.AgeMax;
                    result.Add(orc);
                }
            }

            return result;
        }

        /// <summary>
        /// Same inventory call, mapping the add-ons (extras) with their pricing category, name and
        /// total amount.
        /// </summary>
        public List<OtaDirs21ServicesStruct> getExtras()
        {
            List<OtaDirs21ServicesStruct> result = new List<OtaDirs21ServicesStruct>();
            OtaDirs21ServicesStruct orc = null;
            OtaDirs21Interface otaInterface = new OtaDirs21Interface(Login, 10000);

            InventoryRequest request = new InventoryRequest();
            request.Start = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            request.DateTime = DateTime.Now;
            request.Property_id = Login.propertyID;

            string json = JsonConvert.SerializeObject(request);
            string sException = "";

            string ret = otaInterface.doRequest("inventory", json, ref sException);
            ret = Encoding.UTF8.GetString(Encoding.Default.GetBytes(ret));

            InventoryResponse response = new InventoryResponse();
            response = JsonConvert.DeserializeObject<InventoryResponse>(ret);

            if(response!=null)
            {
                foreach(AddonElement element in response.Addons)
                {
                    orc = new OtaDirs21ServicesStruct();
                    orc.Id = element._id;
                    // The pricing category is stored as its text form, so Type holds whatever
                    // ToString yields for that value.
                    orc.Type = element.PricingCategory.ToString();
                    orc.Title = element.Name;
                    orc.Price = element.TotalAmount;
                    result.Add(orc);
                }
            }
            return result;
        }

        /// <summary>
        /// Sends pending occupancy records of one client (mandantid) and records each as
        /// transferred when doTransfer reports no error.
        /// </summary>
        public void transferBelegungen(database db, int mandantid, BackgroundWorker bw, int anzahlMandanten)
        {
            OtaBelegungBean obb = new OtaBelegungBean(db);
            // Each record holds one month of occupancy as a string of per-day codes, plus the
            // string last sent, which getMeldungen compares against.
            List<OtaBelegungStruct> openBelegungen = obb.getBelegungen2TransferOnMandant(mandantid, "Dirs21");

            // Shared by reference with doTransfer. It counts the records that produced at least
            // one change, and the progress value is derived from it.
            int done = 0;
            foreach (OtaBelegungStruct obs in openBelegungen)
            {
                String ret = doTransfer(obs, bw, anzahlMandanten, openBelegungen.Count, ref done, db);
                // An empty result means either the update was accepted or there was nothing to
                // send. In both cases the current string is stored as the transferred state.
                if (ret.Equals(""))
                {
                    obb.saveTransfered(obs.Id, obs.Belegung);
                }
            }
        }

        /// <summary>
        /// Turns a month's occupancy string into ranges of consecutive days with the same count.
        /// Character i stands for day i+1 of obs.Monat in obs.Jahr, and each character is decoded
        /// to a count through the table from Util.prepareDecodingBelegungBytes. For example, counts
        /// 3,3,2 give two entries: day 1 to 2 with 3, and day 3 with 2.
        /// </summary>
        private List<OtaBelegungMeldung> getMeldungen(OtaBelegungStruct obs)
        {
            List<OtaBelegungMeldung> result = new List<OtaBelegungMeldung>();
            OtaBelegungMeldung obm = null;

            DateTime dt = new DateTime(obs.Jahr, obs.Monat, 1);
            // -1 marks that no range is open yet.
            int last = -1;

            // Maps each single-character code to its count. A character missing from the table
            // yields null, and the int cast then throws.
            System.Collections.Hashtable operationTable = Util.prepareDecodingBelegungBytes();
            // Nothing was transferred yet, so every day of the month is reported.
            if (obs.BelegungTransfered.Equals(""))
            {
                for (int i = 0; i < obs.Belegung.Count(); i++)
                {
                    int anzahl = (int)operationTable[obs.Belegung.Substring(i, 1)];
                    // A change of count closes the open range and starts a new one on this day; an
                    // equal count only extends Bis.
                    if (last != anzahl)
                    {
                        if (obm != null)
                        {
                            result.Add(obm);
                        }
                        obm = new OtaBelegungMeldung();
                        obm.Von = dt.AddDays(i);
                        obm.Bis = dt.AddDays(i);
                        obm.Anzahl = anzahl;
                        last = anzahl;
                    }
                    else
                    {
                        obm.Bis = dt.AddDays(i);
                    }
                }

                // Adds the last open range, which the loop itself never closes.
                if (obm != null)
                {
                    result.Add(obm);
                }
            }
            else
            {
                // Builds a diff string with "x" for days whose decoded count is unchanged and the
                // new code for changed days. For example, old counts 2,2,2 and new counts 2,1,1
                // give "x" plus two codes, which yields one range from day 2 to 3 with count 1.
                String transfered = "";

                bool allTransfered = true;
                for (int i = 0; i < obs.Belegung.Count(); i++)
                {
                    int anzahl = (int)operationTable[obs.Belegung.Substring(i, 1)];
                    // BelegungTransfered is indexed with the same positions as Belegung, so it
                    // must be at least as long or Substring throws.
                    int anzahl2 = (int)operationTable[obs.BelegungTransfered.Substring(i, 1)];

                    if (anzahl == anzahl2)
                    {
                        transfered += "x";
                    }
                    else
                    {
                        transfered += obs.Belegung.Substring(i, 1);
                        allTransfered = false;
                    }
                }

                // With no day changed the result stays empty, and doTransfer then sends nothing.
                if (!allTransfered)
                {
                    for (int i = 0; i < transfered.Length; i++)
                    {
                        if (!transfered.Substring(i, 1).Equals("x"))
                        {
                            int anzahl = (int)operationTable[transfered.Substring(i, 1)];
                            if (last != anzahl)
                            {
                                if (obm != null)
                                {
                                    result.Add(obm);
                                }
                                obm = new OtaBelegungMeldung();
                                obm.Von = dt.AddDays(i);
                                obm.Bis = dt.AddDays(i);
                                obm.Anzahl = anzahl;
                                last = anzahl;
                            }
                            else
                            {
                                obm.Bis = dt.AddDays(i);
                            }
                        }
                        else
                        {
                            // An unchanged day closes the open range and resets last. Counts 1,
                            // unchanged, 1 therefore give two separate one-day ranges.
                            if (obm != null)
                            {
                                result.Add(obm);
                                obm = null;
                            }
                            last = -1;
                        }
                    }

                    // Adds the range still open after the last day.
                    if (obm != null)
                    {
                        result.Add(obm);
                        obm = null;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the changed ranges of one record through changeBelegung with all rate mappings,
        /// and reports progress. It returns "ERROR" when the reply status is not "Success" and an
        /// empty string otherwise, including when there was nothing to send.
        /// </summary>
        private String doTransfer(OtaBelegungStruct obs, BackgroundWorker bw, int anzahlMandanten, int anzahlSaetze, ref int done, database db)
        {
            List<OtaBelegungMeldung> listMeldungen = getMeldungen(obs);

            String result = "";
            if (listMeldungen.Count > 0)
            {
                OtaMappingLogiesBean otaMappingLog = new OtaMappingLogiesBean(db);
                // All mapped rates for the channel are loaded, but changeBelegung attaches only
                // the first one.
                List<OtaMappingLogiesStruct> listRates = otaMappingLog.getList("Dirs21");

                if (!changeBelegung(listMeldungen, obs.ExtId, listRates, db).Status.Equals("Success"))
                {
                    result = "ERROR";
                }

                // Counts only records that actually produced ranges, so records without changes
                // add no progress.
                done++;
                // Example: 1 client, 3 records and 2 ranges with done = 1 gives 100/1/3/2*1, about
                // 16.67, which formats to 17.
                double percent = (100d / anzahlMandanten / anzahlSaetze) / listMeldungen.Count * done;
                // The value is kept between 1 and 100 before it is reported.
                if (percent == 0)
                {
                    percent = 1;
                }
                else if (percent > 100)
                {
                    percent = 100;
                }
                // The "0" format rounds to a whole number without a decimal separator, so
                // int.Parse accepts it in any culture.
                bw.ReportProgress(int.Parse(String.Format("{0:0}", percent)));
                
            }
            return result;
        }

        /// <summary>
        /// Sends one update for product invcode with an availability range per occupancy entry, and
        /// returns the parsed reply. When the parameter "otaTransLog" is "ein", a log header plus
        /// one detail row per entry are written with the request and reply bodies.
        /// </summary>
        public UpdateResponse changeBelegung(List<OtaBelegungMeldung> listMeldungen, string invcode, List<OtaMappingLogiesStruct> listRates, database db)
        {
            OtaTransLogBean otaTransLogBean = null;
            OtaTransLogDetailBean otaTransLogDetailBean = null;  
            ParameterBean pb = new ParameterBean(db);
            OtaTransLogStruct otaTransLogStruct = null;

            bool logTransfers = false;
            ParameterStruct ps = pb.get("otaTransLog");
            if (ps != null && ps.Wert.Equals("ein"))
            {
                otaTransLogBean = new OtaTransLogBean(db);
                otaTransLogDetailBean = new OtaTransLogDetailBean(db);
                logTransfers = true;
            }

            String sException = "";
            String request = "";
            if (logTransfers)
            {
                otaTransLogStruct = new OtaTransLogStruct();
                otaTransLogStruct.at = System.DateTime.Now;
                otaTransLogStruct.hotelcode = "" + Login.propertyID;
                otaTransLogStruct.extSystem = "Dirs21";
                otaTransLogStruct.anzmeld = listMeldungen.Count;
                // The header is saved before the details are built, and each detail row is
                // constructed with otaTransLogStruct.id.
                otaTransLogBean.save(otaTransLogStruct);
            }

            UpdateRequest update = new UpdateRequest();

            update.Start = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            update.DateTime = DateTime.Now;
            update.Property_id = Login.propertyID;
            update.ProductUpdates = new List<ProductUpdates>();

            ProductUpdates productUpdate = new ProductUpdates();
            // invcode must be a decimal integer string; int.Parse throws FormatException
            // otherwise.
            productUpdate._id = int.Parse(invcode);

            for (int j = 0; j < listMeldungen.Count; j++)
            {
                OtaBelegungMeldung obm = listMeldungen[j];
                if (logTransfers)
                {
                    OtaTransLogDetailStruct otaTransLogDetailStruct = new OtaTransLogDetailStruct(otaTransLogStruct.id);
                    otaTransLogDetailStruct.von = obm.Von;
                    otaTransLogDetailStruct.bis = obm.Bis;
                    // Logged as "skip" exactly when the range is left out by the window check
                    // below; both tests use the same bound.
                    if (obm.Von.CompareTo(DateTime.Today.AddYears(ANZ_JAHRE_TRANSFER)) > 0)
                    {
                        otaTransLogDetailStruct.status = "skip";
                    }
                    else
                    {
                        otaTransLogDetailStruct.status = "transfer";
                    }
                    otaTransLogDetailStruct.invcode = invcode;
                    otaTransLogDetailStruct.anzahl = obm.Anzahl;
                    otaTransLogStruct.listDetails.Add(otaTransLogDetailStruct);
                }

                // Only ranges starting at most ANZ_JAHRE_TRANSFER years ahead, and ending today or
                // later, are sent. A start in the past is moved to today: a range from three days
                // ago to tomorrow goes out as today to tomorrow, and one that ended yesterday is
                // dropped. The move changes the caller's entry in place.
                if (obm.Von.CompareTo(DateTime.Today.AddYears(ANZ_JAHRE_TRANSFER)) <= 0)
                {
                    if (obm.Bis.CompareTo(DateTime.Today) >= 0)
                    {
                        if (obm.Von.CompareTo(DateTime.Today) < 0)
                        {
                            obm.Von = DateTime.Today;
                        }
                        if (obm.Bis.CompareTo(obm.Von) >= 0)
                        {
                            DateRangesElement dateRange = new DateRangesElement();
                            dateRange.Start = obm.Von;
                            dateRange.End = obm.Bis;
                            dateRange.Availability.Value = obm.Anzahl;


                            dateRange.RateUpdates = new List<RateUpdateElement>();

                            // The loop stops after its first pass, so only the first mapped rate
                            // id is attached. An empty listRates leaves RateUpdates empty.
                            foreach(OtaMappingLogiesStruct extRate in listRates)
                            {
                                RateUpdateElement ruptd = new RateUpdateElement();
                                ruptd._id = extRate.ExtId;
                                dateRange.RateUpdates.Add(ruptd);
                                break;
                            }

                            productUpdate.DateRanges.Add(dateRange);
                        }
                    }
                }
            }

            // The product is added even when no range passed the filters, so a request is always
            // sent.
            update.ProductUpdates.Add(productUpdate);
            request = JsonConvert.SerializeObject(update);

            // Uses this instance's Timeout, unlike the inventory methods.
            String ret = doRequest("update", request, ref sException);
            UpdateResponse response = new UpdateResponse();
            // A failed request returns no JSON; its error text then stands as the status, so the
            // transfer counts as not successful.
            response = JsonConvert.DeserializeObject<UpdateResponse>(ret) ?? new UpdateResponse { Status = sException };

            if (logTransfers)
            {
                // The header is saved a second time, now with the bodies and the result 1 for
                // "Success" or 0 otherwise. The detail rows are saved after it.
                otaTransLogStruct.requestxml = request;
                otaTransLogStruct.resultxml = ret;
                if (response.Status.Equals("Success"))
                {
                    otaTransLogStruct.result = 1;
                }
                else
                {
                    otaTransLogStruct.result = 0;
                }

                otaTransLogBean.save(otaTransLogStruct);
                foreach (OtaTransLogDetailStruct otaTransLogDetailStruct in otaTransLogStruct.listDetails)
                {
                    otaTransLogDetailBean.save(otaTransLogDetailStruct);
                }
            }
            return response;
        }

        /**
         * Transfer der Preise
         */
        public void transferPreise(database db, int mandantid, BackgroundWorker bw, int anzahlMandanten)
        {
            // Transfers pending price records of one client. Each entry of the sorted dictionary
            // is handled as one group, and each group becomes one update request.
            OtaPreiseBean otaPreiseBean = new OtaPreiseBean(db);
            OtaMappingAlterBean otaMappingAlterBean = new OtaMappingAlterBean(db);
            LeistungBean lb = new LeistungBean(db);
            SortedDictionary<String, List<OtaPreiseStruct>> tblLstFin = otaPreiseBean.getOtaPreise2(mandantid, "Dirs21");

            // With no pending prices there is no request and no progress report.
            if (tblLstFin.Count > 0)
            {
                try
                {
                    foreach (List<OtaPreiseStruct> listaOpsAct in tblLstFin.Values)
                    {
                        // Collects the still-current prices of this group, keyed by product, rate
                        // plan, date range and age bounds.
                        System.Collections.Hashtable htPreise = new System.Collections.Hashtable();
                        List<OtaPreiseStruct> subList = null;

                        // Sammeln des JSON-Requests
                        String key = "";
                        foreach (OtaPreiseStruct ops in listaOpsAct)
                        {
                            // Prices whose range ended before today are marked done and saved
                            // without being sent.
                            if (ops.Bis.CompareTo(DateTime.Today) < 0)
                            {
                                ops.Status = Constants.OTA_STATUS_DONE;
                                otaPreiseBean.save(ops, ops.Id);
                            }
                            else
                            {
                                // ToShortDateString follows the current culture, but all keys are
                                // built in the same run, so equal ranges give equal keys.
                                key = ops.ExtId + "|" + ops.RatePlanCode + "|" + ops.Von.ToShortDateString() + "|" + ops.Bis.ToShortDateString() + "|" + ops.AlterVon + "|" + ops.AlterBis;
                                if (!htPreise.ContainsKey(key))
                                {
                                    subList = new List<OtaPreiseStruct>();
                                    htPreise.Add(key, subList);
                                }
                                else
                                {
                                    subList = (List<OtaPreiseStruct>)htPreise[key];
                                }

                                subList.Add(ops);
                            }
                        }

                        UpdateRequest update = new UpdateRequest();

                        update.Start = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                        update.DateTime = DateTime.Now;
                        update.Property_id = Login.propertyID;
                        update.ProductUpdates = new List<ProductUpdates>();
                        bool groupFailed = false;

                        // Hashtable enumeration order is unspecified, so the order of product
                        // updates in the request does not follow the group's order.
                        foreach(DictionaryEntry de in htPreise)
                        { 
                        
                            List<OtaPreiseStruct> l = (List<OtaPreiseStruct>)de.Value;

                            System.Collections.Hashtable preisListe = new System.Collections.Hashtable();
                            List<OtaPreiseStruct> listPreise = null;

                            // Splits each key group again by ops2.Key; every sub-list becomes its
                            // own product update below.
                            foreach (OtaPreiseStruct ops2 in l)
                            {
                                if (!preisListe.ContainsKey(ops2.Key))
                                {
                                    listPreise = new List<OtaPreiseStruct>();
                                    preisListe.Add(ops2.Key, listPreise);
                                }
                                else
                                {
                                    listPreise = (List<OtaPreiseStruct>)preisListe[ops2.Key];
                                }
                                listPreise.Add(ops2);
                            }

                            try
                            {
                                // Shared by all sub-lists of one key group, so each Key2 and
                                // occupancy pair produces at most one rate entry across them.
                                System.Collections.Hashtable htCheck = new System.Collections.Hashtable();
                                foreach (DictionaryEntry de2 in preisListe)
                                {
                                    // _id is set from the records of this sub-list whose range is
                                    // valid. A sub-list with none keeps the default id and no
                                    // ranges.
                                    ProductUpdates productUpdate = new ProductUpdates();
                                    System.Collections.Hashtable htDateRange = new System.Collections.Hashtable();
                                    DateRangesElement dateRange = null;
                                    foreach (OtaPreiseStruct ops3 in (List<OtaPreiseStruct>)de2.Value)
                                    {
                                        // Records whose end lies before their start are skipped.
                                        if (ops3.Bis.CompareTo(ops3.Von) >= 0)
                                        {
                                            productUpdate._id = int.Parse(ops3.ExtId);

                                            // Überprüfung der Range
                                            String keyWork = String.Format("{0}-{1}", ops3.Von.ToShortDateString(), ops3.Bis.ToShortDateString());

                                            if (!htDateRange.ContainsKey(keyWork))
                                            {
                                                dateRange = new DateRangesElement();
                                                // The start is raised to today and the end is capped
                                                // at two years from today. For example, a price
                                                // ending three years ahead is sent only up to two
                                                // years ahead.
                                                if (ops3.Von.CompareTo(DateTime.Today) < 0)
                                                {
                                                    dateRange.Start = DateTime.Today;
                                                }
                                                else
                                                {
                                                    dateRange.Start = ops3.Von;
                                                }

                                                if (ops3.Bis.CompareTo(DateTime.Today.AddYears(2)) > 0)
                                                {
                                                    dateRange.End = DateTime.Today.AddYears(2);
                                                }
                                                else
                                                {
                                                    dateRange.End = ops3.Bis;
                                                }
                                                dateRange.RateUpdates = new List<RateUpdateElement>();
                                                // Price ranges carry no availability; only the rate
                                                // updates are meant to change.
                                                dateRange.Availability = null;
                                                htDateRange.Add(keyWork, dateRange);
                                            }
                                            else
                                            {
                                                dateRange = (DateRangesElement)htDateRange[keyWork];
                                            }

                                            // ermitteln, ob die Leistung mit Kindern kann
                                            LeistungStruct ls = lb.getLeistung(ops3.LeistungId);
                                            List<int> listXPax = new List<int>();
                                            // Without a Leistung record the occupancy list stays
                                            // empty, so this record adds no rate update, although
                                            // its date range is already registered.
                                            if (ls != null)
                                            {
                                                // Anzahl Personen moeglicher Höchstzahl angleichen
                                                if (ops3.AlterVon > 0 || ops3.AlterBis > 0)
                                                {
                                                    if (otaMappingAlterBean.getMapping("Dirs21", ops3.ArrangementId) != null)
                                                    {
                                                        for (int i = 2; i <= ls.MaxKinder; i++)
                                                        {
                                                            listXPax.Add(i);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Prices without age bounds are sent for their own
                                                    // person count only.
                                                    listXPax.Add(ops3.AnzPers);
                                                }
                                            }

                                            foreach (int xpax in listXPax)
                                            {
                                                // The first record for a Key2 and occupancy pair
                                                // wins; later duplicates in the same key group are
                                                // ignored.
                                                if (!htCheck.ContainsKey(ops3.Key2 + "|" + xpax))
                                                {
                                                    RateUpdateElement rupd = new RateUpdateElement();
                                                    rupd._id = ops3.RatePlanCode;
                                                    rupd.Rate = new UpateRateElement();
                                                    rupd.Rate.Value = ops3.Preis;
                                                    rupd.Occupancy = xpax.ToString();
                                                    // Age is set to the upper bound only when that bound
                                                    // is nonzero.
                                                    if (ops3.AlterBis != 0)
                                                    {
                                                        rupd.Age = String.Format("{0}", ops3.AlterBis);
                                                    }
                                                 
                                                    dateRange.RateUpdates.Add(rupd);
                                                
                                                    htCheck.Add(ops3.Key2 + "|" + xpax, ops3.Key2 + "|" + xpax);
                                                }
                                            }
                                        }
                                    }

                                    // All ranges gathered for this sub-list are attached to its
                                    // product.
                                    foreach (DictionaryEntry x in htDateRange)
                                    {
                                        productUpdate.DateRanges.Add((DateRangesElement)x.Value);
                                    }

                                    update.ProductUpdates.Add(productUpdate);
                                }
                            }
                            catch (Exception e)
                            {
                                // A failure while building a key group leaves its partly built
                                // products in the request but prevents the records from being
                                // marked done.
                                groupFailed = true;
                            }
                        }

                        // The request is sent even when all prices of the group were past and no
                        // product was built.
                        string request = JsonConvert.SerializeObject(update);

                        string sException = "";
                        string ret = doRequest("update", request, ref sException);

                        UpdateResponse response = new UpdateResponse();
                        response = JsonConvert.DeserializeObject<UpdateResponse>(ret) ?? new UpdateResponse { Status = sException };
                        // On "Success", when every price group was built, every record of the
                        // group is marked done, including ones already marked as past.
                        if (!groupFailed && response.Status.Equals("Success"))
                        {
                            foreach (OtaPreiseStruct ops4 in listaOpsAct)
                            {
                                ops4.Status = Constants.OTA_STATUS_DONE;
                                otaPreiseBean.save(ops4, ops4.Id);
                            }
                        }

                        // Integer division gives the same value for every group. For example, 1
                        // client and 3 groups give 33; anything below 1 is raised to 1.
                        int percent = 100 / anzahlMandanten / tblLstFin.Count;
                        if (percent == 0)
                        {
                            percent = 1;
                        }
                        bw.ReportProgress(percent);
                    }
                }
                catch (InvalidOperationException e)
                {
                    // An InvalidOperationException stops the loop, so the remaining groups are not
                    // processed; its text is shown in a message box.
                    System.Windows.Forms.MessageBox.Show(e.ToString());
                }
            }

        }

        /// <summary>
        /// Transfers pending arrival, departure and minimum-stay conditions of one client. First,
        /// each condition is expanded into per-day entries keyed by product, rate plan and date.
        /// Next, values missing for a day are filled from stored conditions. Then consecutive days
        /// with equal values are merged into ranges and sent in one update, and on "Success" every
        /// contributing condition id is marked transferred.
        /// </summary>
        public void transferKonditionen(database db, int mandantId, BackgroundWorker bw, int anzahlMandanten)
        {
            OtaKonditionenBean ib = new OtaKonditionenBean(db);
            List<OtaKonditionenStruct> listIos = ib.getOtaKonditionen(mandantId, "Dirs21");

            if (listIos.Count > 0)
            {
                try
                {
                    // Keys start with product and rate plan and end in yyyyMMdd, so the days of
                    // one product and rate plan are enumerated in date order, which the merging
                    // phase relies on.
                    SortedDictionary<String, KondReqStruct> updateList = new SortedDictionary<String, KondReqStruct>();
                    List<int> listTransferedIds = new List<int>();

                    System.Collections.Hashtable changedIDs = new System.Collections.Hashtable();

                    String sKey = "";

                    foreach (OtaKonditionenStruct ios in listIos)
                    {
                        // Conditions of the "VorausFrist" area are marked done without being sent.
                        if (ios.Bereich.Equals("VorausFrist"))
                        {
                            ios.Status = Constants.OTA_STATUS_DONE;
                            ib.save(ios, ios.Id);
                        }
                        else
                        {
                            // Conditions that already ended are marked done without being sent.
                            if (ios.Bis.CompareTo(DateTime.Today) < 0)
                            {
                                ios.Status = Constants.OTA_STATUS_DONE;
                                ib.save(ios, ios.Id);
                            }
                            else
                            {
                                // The range is clipped to today through 24 months ahead. If
                                // nothing remains, for example a condition starting 30 months
                                // ahead, it is marked done.
                                if (ios.Bis.CompareTo(DateTime.Today.AddMonths(24)) > 0)
                                {
                                    ios.Bis = DateTime.Today.AddMonths(24);
                                }

                                if (ios.Von.CompareTo(DateTime.Today) < 0)
                                {
                                    ios.Von = DateTime.Today;
                                }

                                if (ios.Bis.CompareTo(ios.Von) < 0)
                                {
                                    ios.Status = Constants.OTA_STATUS_DONE;
                                    ib.save(ios, ios.Id);
                                }
                                else
                                {
                                    KondReqStruct kondReq = null;
                                    // One entry is made for each day Util.EachDay yields for the
                                    // clipped range.
                                    foreach (DateTime dt in Util.EachDay(ios.Von, ios.Bis))
                                    {
                                        // Format: product id, rate plan code and date digits, for
                                        // example product 12 with plan "BB" gives "12|BB|"
                                        // followed by yyyyMMdd.
                                        sKey = String.Format("{3}|{4}|{0:0000}{1:00}{2:00}", dt.Year, dt.Month, dt.Day, ios.LeistungId, ios.RatePlanCode);
                                        if (!updateList.ContainsKey(sKey))
                                        {
                                            kondReq = new KondReqStruct(dt, ios.LeistungId, ios.RatePlanCode, ios.ExtId);
                                            updateList.Add(sKey, kondReq);
                                        }
                                        else
                                        {
                                            kondReq = updateList[sKey];
                                        }

                                        // Records which conditions touched this day; all of them
                                        // are marked transferred when the day is sent.
                                        if (!kondReq.htIds.ContainsKey(ios.Id))
                                        {
                                            kondReq.htIds.Add(ios.Id, ios.Id);
                                        }

                                        // Each condition sets only its own area, so one day can
                                        // combine an arrival, a departure and a minimum-stay value
                                        // from different records. A later record for the same area
                                        // overwrites an earlier one.
                                        if (ios.Bereich.Equals("Abreise"))
                                        {
                                            kondReq.abreiseWert = ios.Wert;
                                        }
                                        else if (ios.Bereich.Equals("Anreise"))
                                        {
                                            kondReq.anreiseWert = ios.Wert;
                                        }
                                        else if (ios.Bereich.Equals("Mintage"))
                                        {
                                            kondReq.mintageWert = ios.Wert;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    KonditionenBean kb = new KonditionenBean(db);
                    foreach (KeyValuePair<String, KondReqStruct> pair in updateList)
                    {
                        KondReqStruct kondReq = pair.Value;
                        // The second phase treats -1 as not given and takes the first stored
                        // condition for that single day, product and rate plan. If none exists,
                        // the value stays -1.
                        if (kondReq.anreiseWert == -1)
                        {
                            List<KonditionenStruct> listKs = kb.getKonditionen(kondReq.leistungid, "Anreise", kondReq.datum, kondReq.datum, kondReq.rateplancode);
                            if (listKs != null && listKs.Count > 0)
                            {
                                kondReq.anreiseWert = listKs[0].Wert;
                            }
                        }
                        if (kondReq.abreiseWert == -1)
                        {
                            List<KonditionenStruct> listKs = kb.getKonditionen(kondReq.leistungid, "Abreise", kondReq.datum, kondReq.datum, kondReq.rateplancode);
                            if (listKs != null && listKs.Count > 0)
                            {
                                kondReq.abreiseWert = listKs[0].Wert;
                            }
                        }
                        if (kondReq.mintageWert == -1)
                        {
                            List<KonditionenStruct> listKs = kb.getKonditionen(kondReq.leistungid, "Mintage", kondReq.datum, kondReq.datum, kondReq.rateplancode);
                            if (listKs != null && listKs.Count > 0)
                            {
                                kondReq.mintageWert = listKs[0].Wert;
                            }
                        }
                    }

                    UpdateRequest update = new UpdateRequest();

                    update.Start = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    update.DateTime = DateTime.Now;
                    update.Property_id = Login.propertyID;
                    update.ProductUpdates = new List<ProductUpdates>();

                    string request;
                    string siInsert = "";
                    string siWorking = "";
                    ProductUpdates productUpdate = null;
                    DateRangesElement dateRange = null;
                    RateUpdateElement rupd = null;

                    // Collects the ids of every condition whose day ends up in a sent range.
                    changedIDs = new System.Collections.Hashtable();
                    foreach (KeyValuePair<String, KondReqStruct> pair in updateList)
                    {
                        KondReqStruct kondReq = pair.Value;

                        // Signature of the values: product, rate plan and the three condition
                        // values. Days with equal signatures may be merged.
                        siInsert = String.Format("{0}|{1}|{2}|{3}|{4}", kondReq.leistungid, kondReq.rateplancode, kondReq.anreiseWert, kondReq.abreiseWert, kondReq.mintageWert);
                        // The first entry opens the first product, range and rate update; later
                        // ones are opened when the signature changes.
                        if (productUpdate == null) {
                            productUpdate = new ProductUpdates();
                            productUpdate._id = int.Parse(kondReq.extId);
                        }
                        if (dateRange == null)
                        {
                            dateRange = new DateRangesElement();
                            dateRange.Start = kondReq.datum;
                            dateRange.End = kondReq.datum;
                            dateRange.RateUpdates = new List<RateUpdateElement>();
                            dateRange.Availability = null;
                        }
                        if (rupd == null)
                        {
                            rupd = new RateUpdateElement();
                            rupd._id = kondReq.rateplancode;
                        }
                        // A new signature closes the open range and starts another at this day.
                        // For example, days 1 to 3 with equal values followed by a different day 4
                        // flush one range for days 1 to 3 and open one for day 4.
                        if (siWorking.Length == 0 || !siInsert.Equals(siWorking))
                        {
                            if (siWorking.Length > 0)
                            {
                                // Each closed range goes out as its own product update with a
                                // single range and a single rate entry.
                                dateRange.RateUpdates.Add(rupd);
                                productUpdate.DateRanges.Add(dateRange);

                                update.ProductUpdates.Add(productUpdate);

                                productUpdate = new ProductUpdates();
                                productUpdate._id = int.Parse(kondReq.extId);
                                dateRange = new DateRangesElement();
                                dateRange.Start = kondReq.datum;
                                dateRange.End = kondReq.datum;
                                dateRange.RateUpdates = new List<RateUpdateElement>();
                                dateRange.Availability = null;
                                rupd = new RateUpdateElement();
                                rupd._id = kondReq.rateplancode;
                            }

                            siWorking = String.Format("{0}|{1}|{2}|{3}|{4}", kondReq.leistungid, kondReq.rateplancode, kondReq.anreiseWert, kondReq.abreiseWert, kondReq.mintageWert);

                            // Arrival 1 and departure 1 means open with neither restriction, and 0
                            // and 0 means closed. When only one side is 1, the other side is
                            // closed to arrival or departure. Other combinations leave CTA, CTD
                            // and Status unset.
                            if (kondReq.anreiseWert == 1 && kondReq.abreiseWert == 1)
                            {
                                rupd.CTA = "False";
                                rupd.CTD = "False";
                                rupd.Status = "Open";
                            }
                            else if (kondReq.anreiseWert == 0 && kondReq.abreiseWert == 0)
                            {
                                rupd.CTA = "True";
                                rupd.CTD = "True";
                                rupd.Status = "Closed";
                            }
                            else if (kondReq.anreiseWert == 1)
                            {
                                rupd.CTA = "False";
                                rupd.CTD = "True";
                                rupd.Status = "Open";
                            }
                            else if (kondReq.abreiseWert == 1)
                            {
                                rupd.CTA = "True";
                                rupd.CTD = "False";
                                rupd.Status = "Open";
                            }
                            // The minimum stay is sent as text.
                            rupd.MinLos = "" + kondReq.mintageWert;
                            foreach (DictionaryEntry de in kondReq.htIds)
                            {
                                if(!changedIDs.ContainsKey((int)de.Value)) {
                                    changedIDs.Add((int)de.Value, (int)de.Value);
                                }
                            }
                        }
                        else
                        {
                            // Werte gleich, daher nur Datumscheck
                            if (dateRange.End.AddDays(1d).Equals(kondReq.datum))
                            {
                                // The next day directly follows the range, so the range grows by
                                // one day and this day's condition ids count as sent.
                                dateRange.End = kondReq.datum;
                                
                                foreach(DictionaryEntry de in kondReq.htIds)
                                {
                                    if(!changedIDs.ContainsKey((int)de.Value)) {
                                        changedIDs.Add((int)de.Value, (int)de.Value);
                                    }
                                }
                            }
                            else
                            {
                                // A non-adjacent day with equal values is not added. Its ids count
                                // as sent only when the day already lies inside the open range.
                                if (dateRange.Start.CompareTo(kondReq.datum) <= 0)
                                {
                                    if (dateRange.End.CompareTo(kondReq.datum) >= 0)
                                    {
                                        foreach (DictionaryEntry de in kondReq.htIds)
                                        {
                                            if (!changedIDs.ContainsKey((int)de.Value))
                                            {
                                                changedIDs.Add((int)de.Value, (int)de.Value);
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }

                    // productUpdate is still null only when no day was collected; otherwise the
                    // last open range is flushed here.
                    if (productUpdate != null)
                    {
                        dateRange.RateUpdates.Add(rupd);
                        productUpdate.DateRanges.Add(dateRange);

                        update.ProductUpdates.Add(productUpdate);
                        request = JsonConvert.SerializeObject(update);

                        string sException = "";
                        string ret = doRequest("update", request, ref sException);

                        UpdateResponse response = new UpdateResponse();
                        response = JsonConvert.DeserializeObject<UpdateResponse>(ret) ?? new UpdateResponse { Status = sException };
                        if (response.Status.Equals("Success"))
                        {
                            foreach (DictionaryEntry de in changedIDs)
                            {
                                listTransferedIds.Add((int)de.Value);
                            }
                            // Ids are marked transferred only after the reply reports "Success".
                            ib.setTransferedIds(listTransferedIds);
                        }
                    }

                    // One report per call: 100 divided by the number of clients and by the number
                    // of pending conditions, at least 1.
                    int percent = 100 / anzahlMandanten / listIos.Count;
                    if (percent == 0)
                    {
                        percent = 1;
                    }
                    bw.ReportProgress(percent);
                }
                catch (InvalidOperationException e)
                {
                    System.Windows.Forms.MessageBox.Show(e.ToString());
                }
                catch (Exception p)
                {
                    // Any other exception also ends the transfer, and its text is shown in a
                    // message box.
                    System.Windows.Forms.MessageBox.Show(p.ToString());
                }
            }
        }
                
        /// <summary>
        /// Fetches reservations from five minutes ago onward, stores each room as a local booking
        /// and confirms fully stored reservations back. dtLast returns the start time that was
        /// used.
        /// </summary>
        public List<String> getBuchungen(database db, int mandantId, BackgroundWorker bw, int anzahlMandanten, ref DateTime dtLast)
        {
            dtLast = (DateTime.Now.Subtract(new TimeSpan(0, 5, 0)));
            List<String> listCodes = new List<String>();

            ReservationRequest reservationRequest = new ReservationRequest();
            // At most 100 reservations are requested per call.
            reservationRequest.Limit = 100;
            reservationRequest.DateTime = DateTime.Now;
            // The start is sent with a fixed ".00" fraction and a fixed "+02:00" offset, whatever
            // the local offset of dtLast is.
            reservationRequest.Start = String.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}.00+02:00", dtLast.Year, dtLast.Month, dtLast.Day, dtLast.Hour, dtLast.Minute, dtLast.Second);
            reservationRequest.Property_id = Login.propertyID;

            string json = JsonConvert.SerializeObject(reservationRequest);
            string sException = "";

            string ret = doRequest("reservations", json, ref sException);
            // Re-decodes the body as UTF-8 so that guest names with umlauts arrive intact.
            ret = Encoding.UTF8.GetString(Encoding.Default.GetBytes(ret));
            ReservationResponse response = new ReservationResponse();
            response = JsonConvert.DeserializeObject<ReservationResponse>(ret);
            
            if(response!=null)
            {
                if (response.Reservations.Count > 0)
                {
                    try
                    {
                        // The raw reply is written to a file named after dtLast down to the
                        // millisecond. Any failure here is ignored, so the import continues.
                        if (!Directory.Exists("c:\\tmp"))
                        {
                            Directory.CreateDirectory("c:\\tmp");
                        }
                        if (Directory.Exists("c:\\tmp"))
                        {
                            File.WriteAllText(String.Format("c:\\tmp\\{0:0000}-{1:00}-{2:00}_{3:00}-{4:00}-{5:00}-{6:000}.xml", dtLast.Year, dtLast.Month, dtLast.Day, dtLast.Hour, dtLast.Minute, dtLast.Second, dtLast.Millisecond), ret);
                        }
                    }
                    catch (Exception e)
                    {
                    }
                    
                    OtaBuchungenBean otaBuchungenBean = new OtaBuchungenBean(db);
                    OtaServicesBean otaServicesBean = new OtaServicesBean(db);
                    OtaMappingBean otaMappingBean = new OtaMappingBean(db);

                    OtaBuchungenStruct booking = null;

                    foreach (Reservation reservation in response.Reservations)
                    {
                        // confirm stays true only while every room is saved. A room skipped by a
                        // date parse error clears it. The reservation is committed back only when
                        // confirm is true.
                        bool confirm = reservation.Rooms.Count > 0;
                        foreach (RoomElement room in reservation.Rooms)
                        {
                            booking = new OtaBuchungenStruct();
                            booking.MandantId = mandantId;
                            booking.ExtSystem = "Dirs21";
                            booking.Lastchange = System.DateTime.Now;
                            booking.Stornodatum = Util.getMinDate();
                            booking.Buchungsdatum = Util.getMinDate();
                            booking.Status4Show = Constants.OTA_STATUS_OPEN;

                            // The total is rounded to two decimals by formatting and parsing in
                            // the same culture, then split evenly over the rooms. For example,
                            // 300.00 over 3 rooms stores 100 per booking.
                            booking.Gesamtpreis = double.Parse(String.Format("{0:0.00}", reservation.AmountAfterTax));
                            booking.AnzahlLeistungen = reservation.Rooms.Count;
                            if (booking.AnzahlLeistungen > 1)
                            {
                                booking.Gesamtpreis /= booking.AnzahlLeistungen;
                            }
                            if (reservation.Numbers.Count > 0)
                            {
                                // The external id combines the first reservation number and the
                                // room id as "number:room". Without a number, the room id alone is
                                // used.
                                booking.ExtId = reservation.Numbers[0].Value + ":" + room._id.ToString();
                            }
                            else
                            {
                                booking.ExtId = room._id.ToString();
                            }

                            try
                            {
                                // An unparsable arrival or departure skips this room and blocks
                                // the commit of the whole reservation.
                                booking.Von = DateTime.Parse(reservation.Arrival.Date);
                            }
                            catch (FormatException x)
                            {
                                confirm = false;
                                continue;
                            }
                            try
                            {
                                booking.Bis = DateTime.Parse(reservation.Depature.Date);
                            }
                            catch (FormatException x)
                            {
                                confirm = false;
                                continue;
                            }

                            // Each comment is appended followed by CR LF.
                            foreach (String s in reservation.Comments.Comment)
                            {
                                booking.Bemerkung += s + "\r\n";
                            }
                            booking.RatePlanID = room.Rate._id.ToString();
                            // Status "2" marks a cancellation; any other value, including null,
                            // counts as valid.
                            if (reservation.Status != null && reservation.Status.Equals("2"))
                            {
                                booking.Status = Constants.STATUS_STORNIERT;
                            }
                            else
                            {
                                booking.Status = Constants.STATUS_GUELTIG;
                            }
                            booking.ExtLeistungId = room._id.ToString();

                            // Maps the external room id to the local Leistung; unmapped rooms get
                            // 0.
                            OtaMappingStruct oms = otaMappingBean.getMapping("Dirs21", booking.ExtLeistungId);
                            if (oms != null)
                            {
                                booking.LeistungId = oms.Leistungid;
                            }
                            else
                            {
                                booking.LeistungId = 0;
                            }

                            // Only the first profile is used; the loop always ends after one pass.
                            foreach (ProfileInfoElement pe in reservation.ProfileInfos)
                            {
                                if (pe.CompanySpecified)
                                {
                                    booking.Firma = pe.Company.Name;
                                }
                                if (pe.PersonalSpecified)
                                {
                                    if (pe.Personal.Salutation != null)
                                    {
                                        booking.Anrede = pe.Personal.Salutation;
                                    }
                                    else
                                    {
                                        booking.Anrede = "";
                                    }
                                    booking.Vorname = pe.Personal.Givenname;
                                    booking.Nachname = pe.Personal.Lastname;
                                }
                                if (pe.CommunicationSpecified)
                                {
                                    booking.EMail = (pe.Communication != null && pe.Communication.EMail != null) ? pe.Communication.EMail : "";
                                    booking.Telefon = (pe.Communication != null && pe.Communication.Phone != null) ? pe.Communication.Phone : "";
                                }
                                if (pe.AddressSpecified && pe.Address.Count > 0)
                                {
                                    booking.Strasse = "";
                                    if (pe.Address[0].AdressLine1 != null && pe.Address[0].AdressLine1.Length > 0)
                                    {
                                        booking.Strasse += pe.Address[0].AdressLine1;
                                    }
                                    if (pe.Address[0].AdressLine2 != null && pe.Address[0].AdressLine2.Length > 0)
                                    {
                                        booking.Strasse += ((booking.Strasse.Length > 0) ? "\r\n" : "") + pe.Address[0].AdressLine2;
                                    }
                                    if (pe.Address[0].AdressLine3 != null && pe.Address[0].AdressLine3.Length > 0)
                                    {
                                        booking.Strasse += ((booking.Strasse.Length > 0) ? "\r\n" : "") + pe.Address[0].AdressLine3;
                                    }
                                    booking.Plz = pe.Address[0].PostalCode;
                                    booking.Ort = pe.Address[0].City;
                                    // When no country is given, "DE" is stored.
                                    booking.Land = pe.Address[0].Country != null ? pe.Address[0].Country.ISOCode : "DE";
                                }
                                break;
                            }
                            // Example: given name "Anna" and last name "Berg" give "Berg, Anna";
                            // with no given name only the last name is used.
                            if (booking.Vorname.Length > 0)
                            {
                                booking.Gastname = booking.Nachname + ", " + booking.Vorname;
                            }
                            else
                            {
                                booking.Gastname = booking.Nachname;
                            }

                            booking.Buchungsdatum = reservation.Created;
                            if (booking.Status == Constants.STATUS_STORNIERT)
                            {
                                // For cancellations the reservation's Modified time serves as the
                                // cancellation date.
                                booking.Stornodatum = reservation.Modified;
                            }
                            booking.AnzahlErwachsene = 0;
                            // Adults and children are counted by enumerating the room's occupancy
                            // lists.
                            foreach (AdultElement ae in room.Occupancy.Adult)
                            {
                                booking.AnzahlErwachsene++;
                            }
                            booking.AnzahlKinder = 0;
                            booking.AlterKinder = "";
                            foreach (ChildElement ce in room.Occupancy.Child)
                            {
                                booking.AnzahlKinder++;
                                // Ages are joined with ";" as for the other channels. Example: ages
                                // 4 and 12 give "4;12".
                                if (booking.AlterKinder.Length > 0)
                                {
                                    booking.AlterKinder += ";";
                                }
                                booking.AlterKinder += String.Format("{0}", ce.Age);
                            }
                            if (booking.Status == Constants.STATUS_GUELTIG)
                            {
                                // An existing booking with the same system, external id and index
                                // turns a valid reservation into a change of that booking, keeping
                                // its occupancy and booking ids. Otherwise it is queued as a new
                                // insert.
                                OtaBuchungenStruct oldBuchung = otaBuchungenBean.get(booking.ExtSystem, booking.ExtId, booking.IdxNumber);
                                if (oldBuchung != null)
                                {
                                    booking.Status4Work = Constants.OTA_STATUS_CHANGE_TODO;
                                    booking.Status4Show = Constants.OTA_STATUS_OPEN;
                                    booking.BelegungId = oldBuchung.BelegungId;
                                    booking.BuchungId = oldBuchung.BuchungId;

                                    // confirm stays true only while every save reports success.
                                    confirm &= otaBuchungenBean.save(booking);
                                }
                                else
                                {
                                    booking.Status4Work = Constants.OTA_STATUS_NEW_TOINSERT;
                                    booking.Status4Show = Constants.OTA_STATUS_OPEN;
                                    confirm &= otaBuchungenBean.save(booking);
                                }
                            }
                            else
                            {
                                OtaBuchungenStruct oldBuchung = otaBuchungenBean.get(booking.ExtSystem, booking.ExtId, booking.IdxNumber);
                                if (oldBuchung != null)
                                {
                                    booking.Status4Work = Constants.OTA_STATUS_STORNO_TODO;
                                    booking.Status4Show = Constants.OTA_STATUS_OPEN;
                                    booking.BelegungId = oldBuchung.BelegungId;
                                    booking.BuchungId = oldBuchung.BuchungId;
                                    // A cancellation of a known booking also keeps the old
                                    // Leistung id, so the cancellation hits the product originally
                                    // booked.
                                    booking.LeistungId = oldBuchung.LeistungId;
                                    confirm &= otaBuchungenBean.save(booking);
                                }
                                else
                                {
                                    // A cancellation without a prior booking is still stored,
                                    // queued as a cancellation.
                                    booking.Status4Work = Constants.OTA_STATUS_STORNO_TODO;
                                    booking.Status4Show = Constants.OTA_STATUS_OPEN;
                                    confirm &= otaBuchungenBean.save(booking);
                                }
                            }
                        }

                        if (confirm)
                        {
                            // The commit reply is not checked here.
                            confirmBuchung(reservation);
                        }
                    }
                }
            }
            return listCodes;
        }

        /// <summary>
        /// Commits one reservation back with status 1, identified by its reservation numbers and
        /// its property id. It returns the parsed reply, which is null when the request failed and
        /// the body is empty.
        /// </summary>
        public CommitResponse confirmBuchung(Reservation reservation)
        {
            ReservationElement re = new ReservationElement();
            re.Status = 1;
            re.Numbers = reservation.Numbers;

            CommitRequest commit = new CommitRequest();
            commit.Reservations = new List<ReservationElement>();
            // DateTime is set to the earliest DateTime value, while Start carries the current
            // time.
            commit.DateTime = new DateTime(1, 1, 1, 0, 0, 0);
            commit.Start = DateTime.Now;
            commit.Property_id = reservation.Property._id;
            commit.Reservations.Add(re);

            string json = JsonConvert.SerializeObject(commit);
            string sException = "";

            // Uses this instance's Timeout and login headers, like every other call through
            // doRequest.
            string ret = doRequest("commit", json, ref sException);
            CommitResponse response = new CommitResponse();
            response = JsonConvert.DeserializeObject<CommitResponse>(ret);

            return response;
        }

    }
}
