/*
 * Exchanges OTA XML messages with one remote booking endpoint for a single hotel login and mirrors
 * the results into the local myAccomodation tables. Every public operation builds a request object
 * from the generated OTA classes, fills its POS block from Login, serializes it with XmlSerializer
 * and hands the text to doRequest, which rewrites it, posts it over HTTP and returns the raw
 * response with an error flag. The reading paths (reservations, room categories, rate plans,
 * extras) deserialize that response and turn it into local structs. The transfer paths
 * (availability, prices, booking rules) read pending rows through the database beans, send them,
 * and mark what was sent as transferred or done only when the response reports success. Login and
 * Timeout are used by every call, LastError is reset and filled by the list readers, and the
 * database variant of getBuchungen moves the caller's dtLast only after a run without reported
 * errors.
 */
using System;
using System.Threading;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace OTAHNS
{
    /// <summary>
    /// One instance serves one hotel login and timeout. Apart from lastError, which the category,
    /// rate and extras readers reset and fill, the methods keep nothing between calls, so one
    /// instance can be reused for several reading and transfer runs one after another.
    /// </summary>
    public class OtaDRATATRAInterface
    {
        /// <summary>
        /// Every request of every instance is posted to this address. Because it is a public static
        /// field, changing it redirects all instances at once.
        /// </summary>
        public static String DRATATRA_URL_DATA = "https://www.cbooking.de/api/OTAService.aspx";

        /// <summary>
        /// Supplies the AgentSine, AgentDutyCode, HotelCode and requestor credentials that each
        /// request copies into its POS block, and the hotel code used in read requests and message
        /// headers.
        /// </summary>
        private OtaDRATATRALoginStruct login;
        /// <summary>
        /// Passed unchanged to both HttpWebRequest.Timeout and ReadWriteTimeout, so it is in
        /// milliseconds. For example 30000 allows 30 seconds to get the request stream or response,
        /// and 30 seconds for each read or write on them.
        /// </summary>
        private int timeout;

        //=========================================================================================
        private string lastError = "";

        //=========================================================================================
        /**
         * Konstruktor
         * @param l
         * @param t
         */
        public OtaDRATATRAInterface(OtaDRATATRALoginStruct l, int t)
        {
            // Both values are stored as given without checks; a null login only fails later, with
            // a NullReferenceException, when a request copies its POS fields.
            login = l;
            timeout = t;
        }

        //=========================================================================================
        public string LastError
        {
            get
            {
                // Reset to an empty string at the start of listKategorien, getKategorien,
                // getRoomRates, getExtras and setPreise, and set to the exception text when one of
                // the first four fails to read or walk its response; the other methods report
                // through their return values instead.
                return lastError;
            }
            set
            {
                lastError = value;
            }
        }

        //=========================================================================================
        public OtaDRATATRALoginStruct Login
        {
            get
            {
                return login;
            }
            set
            {
                login = value;
            }
        }

        //=========================================================================================
        public int Timeout
        {
            get
            {
                // doRequest reads this property on every call, so a new value applies to the next
                // request without creating a new instance.
                return timeout;
            }
            set
            {
                timeout = value;
            }
        }

        //=========================================================================================
        private OtaDRATATRARequestReturn doRequest(String sXML, String sEndPoint, Boolean bReservations)
        {
            // StringWriter makes XmlSerializer write an encoding="utf-16" declaration, but the
            // body is sent as UTF-8 bytes, so the declaration is changed to match what is actually
            // posted.
            sXML = sXML.Replace("utf-16", "utf-8");
            // Removes the default OTA namespace declaration that XmlSerializer writes on the root,
            // so the posted elements carry no namespace.
            sXML = sXML.Replace("xmlns=\"http://www.opentravel.org/OTA/2003/05\"", "");
            // The generated RequestorID class names its attribute ID_Context; renaming the text
            // turns it into the ID attribute the message needs. The replacement hits every
            // occurrence of that text, including any inside values.
            sXML = sXML.Replace("ID_Context", "ID");
            // Replaces the xsi and xsd declarations with a German PrimaryLangID on the root. This
            // only matches when both declarations appear in exactly this order and spacing;
            // otherwise they stay and no language attribute is added.
            sXML = sXML.Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "PrimaryLangID=\"de\"");

            //* Create the webservice proxy class //             
            OtaDRATATRARequestReturn result = new OtaDRATATRARequestReturn();
            System.Net.HttpWebRequest req = null;
            req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(sEndPoint);
            // Each call opens its own HTTP/1.0 connection without keep-alive, so no connection is
            // reused between requests and none is kept open after the response has been read.
            req.KeepAlive = false;
            req.ProtocolVersion = System.Net.HttpVersion.Version10;

            req.ContentType = "text/xml";
            req.Method = "POST";

            //* Build the raw data //             
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(sXML);

            // The same millisecond value bounds the wait for the request stream and for the
            // response, and each single read or write on those streams.
            req.ReadWriteTimeout = Timeout;
            req.Timeout = Timeout;
            // ContentLength must be the byte count, not sXML.Length: a character such as ü is one
            // char but two UTF-8 bytes, and a length that is too small would cut off the body.
            req.ContentLength = bytes.Length;
            // Request keeps the rewritten text that is actually posted; changeBelegung logs its
            // own serializer output instead, which does not contain these rewrites.
            result.Request = sXML;
            // Everything that touches the network sits inside the try, so connection failures,
            // timeouts and HTTP error statuses, which HttpWebRequest raises as WebException, all
            // end in the catch instead of reaching the caller.
            try
            {
                System.IO.Stream os = req.GetRequestStream();
                os.Write(bytes, 0, bytes.Length);
                os.Close();

                using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)req.GetResponse())
                {
                    String sMessage = response.StatusDescription;
                    System.IO.Stream stream = response.GetResponseStream();
                    // The whole body is read into one string before any check; the reader decodes
                    // it as UTF-8 unless the stream starts with a byte order mark naming another
                    // encoding.
                    String s1 = new System.IO.StreamReader(stream).ReadToEnd();
                    stream.Close();
                    // Success is a plain text test for the exact form <Success />. Any other
                    // spelling, such as <Success/>, leaves Erroneous true even when the text
                    // deserializes, so callers that decide only by Erroneous depend on this exact
                    // spelling.
                    if (s1.Contains("<Success />"))
                    {
                        result.Erroneous = false;
                    }
                    else
                    {
                        result.Erroneous = true;
                    }
                    // Turns the ota prefix declaration into a default namespace declaration, so
                    // unprefixed elements in the response belong to that namespace when the
                    // callers hand Result to the generated OTA response classes.
                    s1 = s1.Replace("xmlns:ota=", "xmlns=");
                    result.Result = s1;
                }
            }
            catch (Exception e)
            {
                // On any exception Result holds the exception text instead of XML; readers that
                // deserialize it then throw, and they record that failure as an error entry or in
                // lastError.
                result.Erroneous = true;
                result.Result = e.ToString();
            }

            // Never returns null, because every path fills result; callers read Erroneous and
            // Result directly.
            return result;
        }

        //=========================================================================================
        public System.Collections.Generic.List<String> getBuchungen(myAccomodation.database db, int mandantId, BackgroundWorker bw, int anzahlMandanten, ref DateTime dtLast)
        {
            // Collects the error texts from the reservation read; a non-empty list at the end
            // keeps dtLast where it was, so the same window is tried again on the next run.
            System.Collections.Generic.List<String> errors = new System.Collections.Generic.List<string>();
            // The window starts one second after the last handled moment, so for example a dtLast
            // of 10:00:00 gives a dtVon of 10:00:01.
            DateTime dtVon = dtLast.AddSeconds(1);
            DateTime dtBis = DateTime.Now;

            // Days counts whole days only, so the cap applies from 32 full days on: a gap of 31
            // days and 23 hours stays uncapped, while a gap of 40 days ends at dtVon plus 31 days.
            if (dtBis.Subtract(dtVon).Days > 31)
            {
                dtBis = dtVon.AddDays(31);
            }

            myAccomodation.OtaBuchungenBean bean = new myAccomodation.OtaBuchungenBean(db);
            myAccomodation.OtaServicesBean servicesbean = new myAccomodation.OtaServicesBean(db);
            myAccomodation.OtaMappingBean mappingbean = new myAccomodation.OtaMappingBean(db);
            myAccomodation.OtaBuchungenStruct bs = null;
            myAccomodation.OtaServicesStruct serviceStruct = null;
            Boolean bSaveXML = false;
            myAccomodation.ParameterBean parabean = new myAccomodation.ParameterBean(db);
            // The raw XML of each non-empty reservations list is written to disk only when this
            // parameter exists and its Wert is exactly "Ja"; any other text, or a missing
            // parameter, leaves the saving off.
            myAccomodation.ParameterStruct pas = parabean.get("DRATATRA Buchung XML speichern");
            if (pas != null && pas.Wert.Equals("Ja"))
            {
                bSaveXML = true;
            }

            // The window values are handed on, but the read request is built only from login data,
            // so the window mainly decides where dtLast moves; which reservations come back
            // depends on the service and on the end-date filter in the read.
            OtaDRATATRABuchungenStruct buchungen = this.getBuchungen(dtVon, dtBis, bSaveXML);
            if (buchungen != null)
            {
                // The errors are copied before the reservations are processed, so reservations are
                // still stored when the response also reported errors, but dtLast then stays put.
                errors.AddRange(buchungen.errors);
            }
            if (buchungen != null && buchungen.listBuchungen.Count > 0)
            {
                // Each reservation becomes one OtaBuchungenStruct that is saved under ExtSystem
                // "DRATATRA", its ExtId and IdxNumber 0; reading the same reservation again finds
                // that row through bean.get and updates it instead of adding a second one.
                foreach (OtaDRATATRABuchungStruct dratatra in buchungen.listBuchungen)
                {
                    bs = new myAccomodation.OtaBuchungenStruct();
                    bs.MandantId = mandantId;
                    bs.ExtSystem = "DRATATRA";
                    bs.Lastchange = DateTime.Now;
                    // Both dates start at the minimum date; Buchungsdatum is overwritten below,
                    // Stornodatum only for cancellations, so a valid booking keeps the minimum
                    // Stornodatum.
                    bs.Stornodatum = myAccomodation.Util.getMinDate();
                    bs.Buchungsdatum = myAccomodation.Util.getMinDate();
                    bs.Status4Show = myAccomodation.Constants.OTA_STATUS_OPEN;
                    bs.ExtId = dratatra.resID_value;
                    bs.IdxNumber = 0;
                    bs.Bemerkung = dratatra.kommentar;
                    bs.RatePlanID = dratatra.rate;

                    // Only a ResStatus of exactly "3" is stored as cancelled; every other value is
                    // stored as valid.
                    if (dratatra.resStatus.Equals("3"))
                    {
                        bs.Status = myAccomodation.Constants.STATUS_STORNIERT;
                    }
                    else
                    {
                        bs.Status = myAccomodation.Constants.STATUS_GUELTIG;
                    }

                    // Persons are summed per entry: an entry with alter -1 adds to
                    // AnzahlErwachsene, any other entry adds to AnzahlKinder and appends its age
                    // once. For example 2 adults plus one entry of 2 children aged 5 give
                    // AnzahlErwachsene 2, AnzahlKinder 2 and AlterKinder "5", not "5;5".
                    foreach (OtaDRATATRABuchungenPersonStruct pers in dratatra.listPersonenInBuchung)
                    {
                        if (pers.alter == -1)
                        {
                            bs.AnzahlErwachsene += pers.anzahl;
                        }
                        else
                        {
                            bs.AnzahlKinder += pers.anzahl;
                            // The separator goes only between ages, so child entries aged 4 and 7
                            // give "4;7" without a leading or trailing semicolon.
                            if (bs.AlterKinder.Length > 0)
                            {
                                bs.AlterKinder += ";";
                            }
                            bs.AlterKinder += String.Format("{0}", pers.alter);
                        }
                    }

                    bs.ExtLeistungId = dratatra.invcode;
                    // A room code with no "DRATATRA" mapping gets LeistungId 0 and is still saved.
                    myAccomodation.OtaMappingStruct map = mappingbean.getMapping("DRATATRA", bs.ExtLeistungId);
                    if (map != null)
                    {
                        bs.LeistungId = map.Leistungid;
                    }
                    else
                    {
                        bs.LeistungId = 0;
                    }

                    // anzahl is the number of units of the first room type, or 1 when that text
                    // was not a number.
                    bs.AnzahlLeistungen = dratatra.anzahl;
                    // start and ende are date texts from the response, joined with fixed arrival
                    // and departure times and parsed in the current culture. A text that does not
                    // parse throws out of the method: reservations saved before stay saved, the
                    // rest are not processed, and dtLast is not moved.
                    bs.Von = DateTime.Parse(dratatra.start + " " + myAccomodation.Constants.anreise_zeit);
                    bs.Bis = DateTime.Parse(dratatra.ende + " " + myAccomodation.Constants.abreise_zeit);
                    // Formatting with two decimals and parsing back rounds the total to cents in
                    // the current culture, so for example 199.999 becomes "200.00" and then 200.
                    bs.Gesamtpreis = double.Parse(String.Format("{0:0.00}", dratatra.betrag));
                    // The stored price is per unit: a total of 240.50 for 2 rooms gives 120.25.
                    bs.Gesamtpreis = bs.Gesamtpreis / bs.AnzahlLeistungen;
                    // The last-modified time, or the creation time when that is missing, serves as
                    // booking date, and for cancellations also as cancellation date.
                    bs.Buchungsdatum = dratatra.lastmodeTime;

                    if (bs.Status == myAccomodation.Constants.STATUS_STORNIERT)
                    {
                        bs.Stornodatum = dratatra.lastmodeTime;
                    }

                    // Gastname is the surname, a comma and a space, then the given names when any
                    // exist, and the surname alone otherwise.
                    if (dratatra.vorname.Length > 0)
                    {
                        bs.Gastname = dratatra.nachname + ", " + dratatra.vorname;
                    }
                    else
                    {
                        bs.Gastname = dratatra.nachname;
                    }

                    bs.Firma = dratatra.firma;
                    bs.Anrede = dratatra.anrede;
                    bs.Vorname = dratatra.vorname;
                    bs.Nachname = dratatra.nachname;
                    bs.Strasse = dratatra.strasse;
                    bs.Plz = dratatra.plz;
                    bs.Ort = dratatra.ort;
                    // A missing country falls back to "DE" and a missing e-mail address to an
                    // empty string; the other contact fields may stay null.
                    bs.Land = (dratatra.land != null) ? dratatra.land : "DE";
                    bs.EMail = (dratatra.email != null) ? dratatra.email : "";
                    bs.Telefon = dratatra.telefon;

                    // For a valid booking the stored row decides the work status: a known
                    // reservation becomes a change to do and keeps its local BelegungId and
                    // BuchungId, an unknown one becomes a new insert to do.
                    if (bs.Status == myAccomodation.Constants.STATUS_GUELTIG)
                    {
                        myAccomodation.OtaBuchungenStruct buchungenbs = bean.get(bs.ExtSystem, bs.ExtId, bs.IdxNumber);
                        if (buchungenbs != null)
                        {
                            bs.Status4Work = myAccomodation.Constants.OTA_STATUS_CHANGE_TODO;
                            bs.Status4Show = myAccomodation.Constants.OTA_STATUS_OPEN;
                            bs.BelegungId = buchungenbs.BelegungId;
                            bs.BuchungId = buchungenbs.BuchungId;
                            bean.save(bs);
                        }
                        else
                        {
                            bs.Status4Work = myAccomodation.Constants.OTA_STATUS_NEW_TOINSERT;
                            bs.Status4Show = myAccomodation.Constants.OTA_STATUS_OPEN;
                            bean.save(bs);
                        }
                    }
                    else
                    {
                        // Cancellations are looked up the same way; a known one keeps its local
                        // ids and also its stored LeistungId, so the local category from the
                        // earlier save wins over the current mapping.
                        myAccomodation.OtaBuchungenStruct buchungensbs = bean.get(bs.ExtSystem, bs.ExtId, bs.IdxNumber);
                        if (buchungensbs != null)
                        {
                            bs.Status4Work = myAccomodation.Constants.OTA_STATUS_STORNO_TODO;
                            bs.Status4Show = myAccomodation.Constants.OTA_STATUS_OPEN;
                            bs.BelegungId = buchungensbs.BelegungId;
                            bs.BuchungId = buchungensbs.BuchungId;
                            bs.LeistungId = buchungensbs.LeistungId;
                            bean.save(bs);
                        }
                        else
                        {
                            // A cancellation for a reservation that was never stored is still
                            // saved as a cancellation to do, so it is recorded even without a
                            // matching booking.
                            bs.Status4Work = myAccomodation.Constants.OTA_STATUS_STORNO_TODO;
                            bs.Status4Show = myAccomodation.Constants.OTA_STATUS_OPEN;
                            bean.save(bs);
                        }
                    }

                    // All services of this reservation are marked deleted first; the loop below
                    // takes back a marked row for each service still in the response, so services
                    // that are no longer present keep the mark.
                    servicesbean.markAsDeleted(bs.ExtSystem, bs.ExtId);

                    foreach (OtaDRATATRABuchungenLeistungStruct leistung in dratatra.listLeistungen)
                    {
                        // A ServiceRPH that is not a number is treated as 0, so all such services
                        // of one reservation look up the same RPH.
                        int rphId = 0;
                        try
                        {
                            rphId = int.Parse(leistung.rph_id);
                        }
                        catch (FormatException)
                        {
                        }
                        // getDeleted returns the marked row with this RPH for reuse; when there is
                        // none, a new struct with Id 0 is built for the save.
                        serviceStruct = servicesbean.getDeleted(bs.ExtSystem, bs.ExtId, rphId);
                        if (serviceStruct == null)
                        {
                            serviceStruct = new myAccomodation.OtaServicesStruct();
                            serviceStruct.Id = 0;
                            serviceStruct.extSystem = bs.ExtSystem;
                            serviceStruct.extId = bs.ExtId;
                            bs.IdxNumber = 0;
                        }

                        // Every service, reused or new, is overwritten with the current values and
                        // tied to the booking's local category through KatId.
                        serviceStruct.Lastchange = dratatra.lastmodeTime;
                        serviceStruct.MandantId = mandantId;
                        serviceStruct.RphId = rphId;
                        serviceStruct.Berechnung = leistung.berechnung;
                        serviceStruct.Bezeichnung = leistung.leistung;
                        serviceStruct.Anzahl = leistung.anzahl;
                        serviceStruct.KatId = bs.LeistungId;
                        try
                        {
                            // A service date that does not parse falls back to the booking's
                            // arrival or departure.
                            serviceStruct.Von = DateTime.Parse(leistung.start);
                        }
                        catch (FormatException)
                        {
                            serviceStruct.Von = bs.Von;
                        }
                        try
                        {
                            serviceStruct.Bis = DateTime.Parse(leistung.ende);
                        }
                        catch (FormatException)
                        {
                            serviceStruct.Bis = bs.Bis;
                        }
                        try
                        {
                            // The amount is rounded to cents the same way as the booking total; a
                            // format failure stores 0.
                            serviceStruct.Betrag = double.Parse(String.Format("{0:0.00}", leistung.betrag));
                        }
                        catch (FormatException)
                        {
                            serviceStruct.Betrag = 0;
                        }
                        // Each saved service gets STATUS_GUELTIG, whether it came from a marked
                        // row or is new.
                        serviceStruct.Status = myAccomodation.Constants.STATUS_GUELTIG;
                        servicesbean.save(serviceStruct);
                    }
                }
            }
            // dtLast moves to the window end only when no error was reported.
            if (errors.Count == 0)
            {
                // Because dtBis may have been capped, a long gap is worked off over several runs,
                // each moving dtLast by about 31 days at most.
                dtLast = dtBis;
            }

            // An empty list means the run read, stored and advanced without any reported error.
            return errors;
        }

        //=========================================================================================
        /**
         * @param dtVon
         * @param dtBis
         * @return
         */
        public OtaDRATATRABuchungenStruct getBuchungen(DateTime dtVon, DateTime dtBis, Boolean bSaveXML)
        {           
            // Reads the hotel's reservations and returns them as OtaDRATATRABuchungStruct items,
            // together with error texts from the response or from parsing. The request carries
            // only the POS data and the hotel code. Only reservations ending today or later are
            // returned.
            OtaDRATATRABuchungenStruct result = new OtaDRATATRABuchungenStruct();
            // Reused for each reservation; a new instance is created for every reservation before
            // it is filled.
            OtaDRATATRABuchungStruct buchung = null;
            // OTA_ReadRQ - Request to read resource information //////////////////////////////////////////////////////////
            OTA_ReadRQ.OTA_ReadRQ objOTAReadRQ = new OTA_ReadRQ.OTA_ReadRQ();
            // The read request targets production, leaves out the TimeStamp attribute and carries
            // version 1.007, while the other requests use 1.000.
            objOTAReadRQ.Target = OTA_ReadRQ.OTA_ReadRQTarget.Production;
            objOTAReadRQ.TargetSpecified = true;
            objOTAReadRQ.TimeStampSpecified = false;
            objOTAReadRQ.Version = 1.007M;
            // POS holds one source with the login's agent data and requestor credentials;
            // ID_Context becomes the ID attribute once the text has been serialized.
            objOTAReadRQ.POS = new OTA_ReadRQ.SourceType[1];
            objOTAReadRQ.POS[0] = new OTA_ReadRQ.SourceType();
            objOTAReadRQ.POS[0].AgentSine = this.Login.AgentSine;
            objOTAReadRQ.POS[0].AgentDutyCode = this.Login.AgentDutyCode;
            objOTAReadRQ.POS[0].HotelCode = this.Login.HotelCode;
            objOTAReadRQ.POS[0].RequestorID = new OTA_ReadRQ.SourceTypeRequestorID();
            objOTAReadRQ.POS[0].RequestorID.ID_Context = this.Login.RequestorID;
            objOTAReadRQ.POS[0].RequestorID.Name = this.Login.RequestorName;
            objOTAReadRQ.POS[0].RequestorID.MessagePassword = this.Login.RequestorPassword;
            objOTAReadRQ.ReadRequests = new OTA_ReadRQ.OTA_ReadRQReadRequests();
            objOTAReadRQ.ReadRequests.Items = new object[1];
            // One HotelReadRequest for the login's hotel; no date or status selection is added to
            // it.
            OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest hotelReadRequest = new OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest();
            hotelReadRequest.HotelCode = this.Login.HotelCode;
            objOTAReadRQ.ReadRequests.Items[0] = hotelReadRequest;
            
            //////////////////////////////////////////////////////////
            XmlSerializer xs = new XmlSerializer(objOTAReadRQ.GetType());
            // Serialized in memory; StringWriter yields the utf-16 declaration that doRequest
            // turns into utf-8.
            StringWriter m_writer = new StringWriter();
            xs.Serialize(m_writer, objOTAReadRQ);
            String sXML = m_writer.ToString();
            // Renames ID_Context here already; doRequest repeats the same replacement, which then
            // has nothing left to change.
            sXML = sXML.Replace("ID_Context", "ID");
            OtaDRATATRARequestReturn ret = this.doRequest(sXML, DRATATRA_URL_DATA, true);
            // doRequest never returns null, so this block always runs; when the request failed,
            // Result holds exception text and Deserialize below throws into the catch.
            if (ret != null)
            {
                OTA_ResRetrieveRS.OTA_ResRetrieveRS retrieveResResponse = new OTA_ResRetrieveRS.OTA_ResRetrieveRS();
                String retval = ret.Result;
                // Reverses the request-side rename: the response carries the reservation number in
                // the ID attribute of UniqueID, and the generated class reads it into ID_Context.
                retval = retval.Replace("<UniqueID ID=", "<UniqueID ID_Context=");
                TextReader tr = new StringReader(retval);
                XmlSerializer xs2 = new XmlSerializer(retrieveResResponse.GetType());
                try
                {
                    // Deserialize throws InvalidOperationException for text that is not a matching
                    // OTA_ResRetrieveRS document, including the exception text of a failed
                    // request; the catch turns that into an error entry.
                    retrieveResResponse = (OTA_ResRetrieveRS.OTA_ResRetrieveRS)xs2.Deserialize(tr);
                    if (retrieveResResponse.Items != null)
                    {
                        foreach (Object item in retrieveResResponse.Items)
                        {
                            // Items is an untyped array, and its entries are told apart by their
                            // simple class name, so an item of a class with another name falls
                            // through every branch and is ignored.
                            System.Type t = item.GetType();
                            if (t.Name.Equals("SuccessType"))
                            {
                            }
                            else if (t.Name.Equals("ErrorsType"))
                            {
                                OTA_ResRetrieveRS.ErrorsType errorsType = (OTA_ResRetrieveRS.ErrorsType)item;
                                foreach (OTA_ResRetrieveRS.ErrorType errorType in errorsType.Error)
                                {
                                    // Each error becomes "Code: ShortText (Status)"; for example
                                    // code 15 with text Invalid date and status Complete gives
                                    // "15: Invalid date (Complete)".
                                    result.errors.Add(String.Format("{0}: {1} ({2})", errorType.Code, errorType.ShortText, errorType.Status));
                                }
                            }
                            else if (t.Name.Equals("WarningsType"))
                            {
                                OTA_ResRetrieveRS.WarningsType warningsType = (OTA_ResRetrieveRS.WarningsType)item;
                                foreach (OTA_ResRetrieveRS.WarningType warningType in warningsType.Warning)
                                {
                                    if (warningType.ShortText.Equals("No Results"))
                                    {
                                        break;
                                    }
                                }
                            }
                            else if (t.Name.Equals("OTA_ResRetrieveRSReservationsList"))
                            {
                                OTA_ResRetrieveRS.OTA_ResRetrieveRSReservationsList reservationsList = (OTA_ResRetrieveRS.OTA_ResRetrieveRSReservationsList)item;
                                // A reservations list without items adds nothing and, even with
                                // bSaveXML set, writes no file.
                                if (reservationsList.Items != null)
                                {
                                    // XML speichern
                                    if (bSaveXML)
                                    {
                                        // Writing the file is best effort: any exception, such as
                                        // a missing drive or no write permission, is ignored and
                                        // processing goes on.
                                        try
                                        {
                                            if (!Directory.Exists(@"c:\tmp"))
                                            {
                                                System.IO.Directory.CreateDirectory(@"c:\tmp");
                                            }
                                            if (Directory.Exists(@"c:\tmp"))
                                            {
                                                // The file name is built from year, month, day,
                                                // hour, minute, second and millisecond of the
                                                // current clock, and the content is the response
                                                // after the UniqueID rename, not the raw text.
                                                System.IO.File.WriteAllText(
                                                    String.Format(@"c:\tmp\{0:0000}-{1:00}-{2:00}_{3:00}-{4:00}-{5:00}-{6:000}.xml",
                                                        System.DateTime.Now.Year,
                                                        System.DateTime.Now.Month,
                                                        System.DateTime.Now.Day,
                                                        System.DateTime.Now.Hour,
                                                        System.DateTime.Now.Minute,
                                                        System.DateTime.Now.Second,
                                                        System.DateTime.Now.Millisecond),
                                                    retval);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                    // Every item is cast to HotelReservationType; an item of
                                    // another type throws InvalidCastException, which ends the
                                    // walk in the outer catch with the reservations added so far
                                    // kept.
                                    foreach (OTA_ResRetrieveRS.HotelReservationType hotelReservation in reservationsList.Items)
                                    {
                                        buchung = new OtaDRATATRABuchungStruct();
                                        
                                        // The modification time wins over the creation time; when
                                        // neither is specified, lastmodeTime keeps its initial
                                        // value.
                                        if (hotelReservation.LastModifyDateTimeSpecified)
                                        {
                                            buchung.lastmodeTime = hotelReservation.LastModifyDateTime;
                                        }
                                        else
                                        {
                                            if (hotelReservation.CreateDateTimeSpecified)
                                            {
                                                buchung.lastmodeTime = hotelReservation.CreateDateTime;
                                            }
                                        }

                                        buchung.resStatus = hotelReservation.ResStatus;
                                        // The reservation number arrives through the renamed
                                        // attribute and later becomes the local ExtId.
                                        buchung.resID_value = hotelReservation.UniqueID.ID_Context;

                                        // Only the first RoomStay is read; further room stays of
                                        // the same reservation are not taken over.
                                        if (hotelReservation.RoomStays != null && hotelReservation.RoomStays.Length > 0)
                                        {
                                            OTA_ResRetrieveRS.RoomStaysTypeRoomStay roomStay = hotelReservation.RoomStays[0];
                                            buchung.hotelcode = this.login.HotelCode;

                                            if (roomStay.RoomTypes != null && roomStay.RoomTypes.Length > 0)
                                            {
                                                OTA_ResRetrieveRS.RoomTypeType roomType = roomStay.RoomTypes[0];
                                                // A room type is taken when IsRoom is true or not
                                                // given at all; a type explicitly marked as not a
                                                // room leaves invcode and anzahl unset.
                                                if ((roomType.IsRoomSpecified && roomType.IsRoom) || !roomType.IsRoomSpecified)
                                                {
                                                    buchung.invcode = roomType.RoomTypeCode;
                                                    try
                                                    {
                                                        // NumberOfUnits text that is not a number counts as
                                                        // 1 unit.
                                                        buchung.anzahl = int.Parse(roomType.NumberOfUnits);
                                                    }
                                                    catch (FormatException)
                                                    {
                                                        buchung.anzahl = 1;
                                                    }
                                                }
                                            }
                                            if (roomStay.RoomRates != null && roomStay.RoomRates.Length > 0)
                                            {
                                                OTA_ResRetrieveRS.RoomRateType roomRate = roomStay.RoomRates[0];
                                                // The amounts of all rates of the first RoomRate are
                                                // summed, so nightly rates of 80 and 95 give a
                                                // betrag of 175; currency, rate plan code and
                                                // category come from the last rate, with empty text
                                                // for missing codes.
                                                foreach (OTA_ResRetrieveRS.RateTypeRate rate in roomRate.Rates)
                                                {
                                                    buchung.waehrung = rate.Base.CurrencyCode;
                                                    buchung.betrag = buchung.betrag + rate.Base.AmountAfterTax;
                                                    buchung.rate = (roomRate.RatePlanCode != null) ? roomRate.RatePlanCode : "";
                                                    buchung.rateCat = (roomRate.RatePlanCategory != null) ? roomRate.RatePlanCategory : "";
                                                }
                                            }
                                            // Each GuestCount becomes one person entry:
                                            // AgeQualifyingCode "8" keeps its Age, or 0 when none
                                            // is given, and every other code gets alter -1, which
                                            // the caller counts as adults.
                                            foreach (OTA_ResRetrieveRS.GuestCountTypeGuestCount guestCount in roomStay.GuestCounts.GuestCount)
                                            {
                                                OtaDRATATRABuchungenPersonStruct person = new OtaDRATATRABuchungenPersonStruct();
                                                // A FormatException leaves the entry as filled so
                                                // far: a bad Count leaves anzahl at its initial
                                                // value, while a bad Age keeps the parsed count and
                                                // leaves alter unchanged.
                                                try
                                                {
                                                    person.anzahl = int.Parse(guestCount.Count);

                                                    if (guestCount.AgeQualifyingCode.Equals("8"))
                                                    {
                                                        if (guestCount.Age != null)
                                                        {
                                                            person.alter = int.Parse(guestCount.Age);
                                                        }
                                                        else
                                                        {
                                                            person.alter = 0;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        person.alter = -1;
                                                    }
                                                }
                                                catch (FormatException)
                                                {
                                                }
                                                // Only entries with a positive count are kept, so
                                                // zero or unparsed counts drop out.
                                                if (person.anzahl > 0)
                                                {
                                                    buchung.listPersonenInBuchung.Add(person);
                                                }
                                            }
                                            // start and ende stay text here; they are parsed by
                                            // the caller and by the end-date filter below.
                                            buchung.start = roomStay.TimeSpan.Start;
                                            buchung.ende = roomStay.TimeSpan.End;

                                            // The texts of all comments are appended in order
                                            // without any separator; values that are null or the
                                            // literal "System.Object" are skipped.
                                            if (roomStay.Comments != null && roomStay.Comments.Length > 0)
                                            {
                                                foreach (OTA_ResRetrieveRS.CommentTypeComment comment in roomStay.Comments)
                                                {
                                                    if (comment.Items != null && comment.Items.Length > 0)
                                                    {
                                                        foreach (OTA_ResRetrieveRS.FormattedTextTextType fttt in comment.Items)
                                                        {
                                                            if (fttt.Value != null && !fttt.Value.Equals("System.Object"))
                                                            {
                                                                buchung.kommentar += fttt.Value;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Each service becomes one entry with its RPH, inventory
                                        // code, pricing type as text and total after tax; when
                                        // Quantity is not a number, anzahl keeps 1.
                                        foreach (OTA_ResRetrieveRS.ServicesTypeService service in hotelReservation.Services)
                                        {
                                            OtaDRATATRABuchungenLeistungStruct leistung = new OtaDRATATRABuchungenLeistungStruct();
                                            leistung.rph_id = service.ServiceRPH;
                                            leistung.leistung = service.ServiceInventoryCode;
                                            leistung.berechnung = service.ServicePricingType.ToString();
                                            leistung.betrag = service.ServiceDetails.Total.AmountAfterTax;
                                            leistung.anzahl = 1;
                                            leistung.start = service.ServiceDetails.TimeSpan.Start;
                                            leistung.ende = service.ServiceDetails.TimeSpan.End;
                                            // Inclusive is copied only when it is specified;
                                            // otherwise the service counts as not inclusive.
                                            if (service.InclusiveSpecified)
                                            {
                                                leistung.inclusive = service.Inclusive;
                                            }
                                            else
                                            {
                                                leistung.inclusive = false;
                                            }
                                            try
                                            {
                                                leistung.anzahl = int.Parse(service.Quantity);
                                            }
                                            catch (FormatException)
                                            {
                                            }
                                            buchung.listLeistungen.Add(leistung);
                                        }

                                        // Guests are read until the first ResGuest that has a
                                        // profile with a Customer; all profiles of that guest are
                                        // read, and a later profile overwrites fields set by an
                                        // earlier one.
                                        Boolean bKunde = false;
                                        foreach (OTA_ResRetrieveRS.ResGuestsTypeResGuest resGuests in hotelReservation.ResGuests)
                                        {
                                            foreach (OTA_ResRetrieveRS.ProfilesTypeProfileInfo profileInfo in resGuests.Profiles)
                                            {
                                                if (profileInfo != null && profileInfo.Profile != null && profileInfo.Profile.Customer != null)
                                                {
                                                    bKunde = true;
                                                    if (profileInfo.Profile.Customer.PersonName != null && profileInfo.Profile.Customer.PersonName != null)
                                                    {
                                                        // A PersonName on the customer wins over the contact
                                                        // person; the first name prefix becomes anrede, and
                                                        // all given names are joined with single spaces, so
                                                        // two given names give "First Second".
                                                        if (profileInfo.Profile.Customer.PersonName.NamePrefix != null && profileInfo.Profile.Customer.PersonName.NamePrefix.Length > 0)
                                                        {
                                                            buchung.anrede = profileInfo.Profile.Customer.PersonName.NamePrefix[0];
                                                        }
                                                        Boolean first = true;
                                                        foreach (String givenName in profileInfo.Profile.Customer.PersonName.GivenName)
                                                        {
                                                            if (!first)
                                                            {
                                                                buchung.vorname += " " + givenName;
                                                            }
                                                            else
                                                            {
                                                                buchung.vorname = givenName;
                                                            }
                                                            first = false;
                                                        }
                                                        buchung.nachname = profileInfo.Profile.Customer.PersonName.Surname;
                                                    }
                                                    else if (profileInfo.Profile.Customer.ContactPerson != null && profileInfo.Profile.Customer.ContactPerson.Length > 0)
                                                    {
                                                        // Without a PersonName, the first contact person
                                                        // supplies title, names, first phone number and
                                                        // first company short name.
                                                        if (profileInfo.Profile.Customer.ContactPerson[0].PersonName.NamePrefix != null && profileInfo.Profile.Customer.ContactPerson[0].PersonName.NamePrefix.Length > 0)
                                                        {
                                                            buchung.anrede = profileInfo.Profile.Customer.ContactPerson[0].PersonName.NamePrefix[0];
                                                        }
                                                        Boolean first = true;
                                                        foreach (String givenName in profileInfo.Profile.Customer.ContactPerson[0].PersonName.GivenName)
                                                        {
                                                            if (!first)
                                                            {
                                                                buchung.vorname += " " + givenName;
                                                            }
                                                            else
                                                            {
                                                                buchung.vorname = givenName;
                                                            }
                                                            first = false;
                                                        }
                                                        buchung.nachname = profileInfo.Profile.Customer.ContactPerson[0].PersonName.Surname;
                                                        if (profileInfo.Profile.Customer.ContactPerson[0].Telephone != null && profileInfo.Profile.Customer.ContactPerson[0].Telephone.Length > 0)
                                                        {
                                                            buchung.telefon = profileInfo.Profile.Customer.ContactPerson[0].Telephone[0].PhoneNumber;
                                                        }
                                                        if (profileInfo.Profile.Customer.ContactPerson[0].CompanyName != null && profileInfo.Profile.Customer.ContactPerson[0].CompanyName.Length > 0)
                                                        {
                                                            buchung.firma = profileInfo.Profile.Customer.ContactPerson[0].CompanyName[0].CompanyShortName;
                                                        }
                                                    }
                                                    // The customer's own first phone number, when
                                                    // present, replaces one taken from the contact
                                                    // person.
                                                    if (profileInfo.Profile.Customer.Telephone != null && profileInfo.Profile.Customer.Telephone.Length > 0)
                                                    {
                                                        buchung.telefon = profileInfo.Profile.Customer.Telephone[0].PhoneNumber;
                                                    }
                                                    // Only the first e-mail address is taken.
                                                    if (profileInfo.Profile.Customer.Email != null && profileInfo.Profile.Customer.Email.Length > 0)
                                                    {
                                                        buchung.email = profileInfo.Profile.Customer.Email[0].Value;
                                                    }
                                                    // Country, postal code and city come from the first
                                                    // address; the street is the street-and-number text,
                                                    // or the PO box when that text is empty.
                                                    if (profileInfo.Profile.Customer.Address != null && profileInfo.Profile.Customer.Address.Length > 0 && profileInfo.Profile.Customer.Address[0] != null)
                                                    {
                                                        buchung.land = profileInfo.Profile.Customer.Address[0].CountryName != null ? profileInfo.Profile.Customer.Address[0].CountryName.Value : null;
                                                        buchung.plz = profileInfo.Profile.Customer.Address[0].PostalCode;
                                                        buchung.ort = profileInfo.Profile.Customer.Address[0].CityName;
                                                        if (profileInfo.Profile.Customer.Address[0].StreetNmbr != null)
                                                        {
                                                            if (profileInfo.Profile.Customer.Address[0].StreetNmbr.Value != null && profileInfo.Profile.Customer.Address[0].StreetNmbr.Value.Length > 0)
                                                            {
                                                                buchung.strasse = profileInfo.Profile.Customer.Address[0].StreetNmbr.Value;
                                                            }
                                                            else if (profileInfo.Profile.Customer.Address[0].StreetNmbr.PO_Box != null && profileInfo.Profile.Customer.Address[0].StreetNmbr.PO_Box.Length > 0)
                                                            {
                                                                buchung.strasse = profileInfo.Profile.Customer.Address[0].StreetNmbr.PO_Box;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            if (bKunde)
                                            {
                                                break;
                                            }
                                        }
                                        try
                                        {
                                            // An end date equal to today parses to midnight and
                                            // compares equal to DateTime.Today, so stays ending
                                            // today are kept; an end text that cannot be parsed
                                            // drops the reservation.
                                            if (DateTime.Parse(buchung.ende).CompareTo(DateTime.Today) >= 0)
                                            {
                                                result.listBuchungen.Add(buchung);
                                            }
                                        }
                                        catch (FormatException)
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception from deserializing or walking the response is recorded
                    // as text; reservations already added stay in the result.
                    result.errors.Add(ex.ToString());
                }
            }
            // The result always exists, so callers check errors and listBuchungen rather than
            // testing for null.
            return result;
        }

        //=========================================================================================
        // Satz einer Belegung in eine HotelInvCountMessage 
        public OtaDRATATRARequestReturn changeBelegung(System.Collections.Generic.List<myAccomodation.OtaBelegungMeldung> listMeldungen, String invcode, myAccomodation.database db)
        {
            // Transaction logging is on only when parameter otaTransLog is exactly "ein"; the log
            // beans are created only then and used only under bTransLog.
            myAccomodation.OtaTransLogBean transLogBean = null;
            myAccomodation.OtaTransLogDetailBean transLogDetailsBean = null;
            myAccomodation.ParameterBean parabean = new myAccomodation.ParameterBean(db);
            myAccomodation.OtaTransLogStruct transLogStruct = null;
            Boolean bTransLog = false;
            myAccomodation.ParameterStruct pas = parabean.get("otaTransLog");
            if (pas != null && pas.Wert.Equals("ein"))
            {
                transLogBean = new myAccomodation.OtaTransLogBean(db);
                transLogDetailsBean = new myAccomodation.OtaTransLogDetailBean(db);
                bTransLog = true;
            }

            // OTA_HotelInvCountNotifRQ - Request used to update inventory counts ////////////////////////////////////
            OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ objOTA = new OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ();
            // TargetSpecified false leaves the Target attribute out of the XML even though a value
            // is set, while the TimeStamp is written.
            objOTA.Target = OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQTarget.Production;
            objOTA.TargetSpecified = false;
            objOTA.TimeStamp = DateTime.Now;
            objOTA.TimeStampSpecified = true;
            objOTA.Version = 1.000M;
            objOTA.POS = new OTA_HotelInvCountNotifRQ.SourceType[1];
            objOTA.POS[0] = new OTA_HotelInvCountNotifRQ.SourceType();
            objOTA.POS[0].AgentSine = this.Login.AgentSine;
            objOTA.POS[0].AgentDutyCode = this.Login.AgentDutyCode;
            objOTA.POS[0].HotelCode = this.Login.HotelCode;
            objOTA.POS[0].RequestorID = new OTA_HotelInvCountNotifRQ.SourceTypeRequestorID();
            objOTA.POS[0].RequestorID.ID_Context = this.Login.RequestorID;
            objOTA.POS[0].RequestorID.Name = this.Login.RequestorName;
            objOTA.POS[0].RequestorID.MessagePassword = this.Login.RequestorPassword;
            objOTA.Inventories = new OTA_HotelInvCountNotifRQ.InvCountType();
            // One slot per Meldung; slots for periods beyond the two-year limit stay null.
            objOTA.Inventories.Inventory = new OTA_HotelInvCountNotifRQ.BaseInvCountType[listMeldungen.Count];
            if (bTransLog)
            {
                // The log header is saved before the loop so that its id can be handed to each
                // detail; it is saved a second time after the request, together with the XML and
                // the outcome.
                transLogStruct = new myAccomodation.OtaTransLogStruct();
                transLogStruct.at = DateTime.Now;
                transLogStruct.hotelcode = this.Login.HotelCode;
                transLogStruct.extSystem = "DRATATRA";
                transLogStruct.anzmeld = listMeldungen.Count;
                transLogBean.save(transLogStruct);
            }

            for (int i=0; i<listMeldungen.Count; i++)
            {
                myAccomodation.OtaBelegungMeldung meldung = listMeldungen[i];
                if (bTransLog)
                {
                    myAccomodation.OtaTransLogDetailStruct transLogDetailStruct = new myAccomodation.OtaTransLogDetailStruct(transLogStruct.id);
                    transLogDetailStruct.von = meldung.Von;
                    transLogDetailStruct.bis = meldung.Bis;
                    // A period starting more than two years after today is logged as skip and not
                    // sent; a Von exactly two years ahead compares equal and is still sent.
                    if (meldung.Von.CompareTo(DateTime.Today.AddYears(2)) > 0)
                    {
                        transLogDetailStruct.status = "skip";
                    }
                    else
                    {
                        transLogDetailStruct.status = "transfer";
                    }
                    transLogDetailStruct.invcode = invcode;
                    transLogDetailStruct.anzahl = meldung.Anzahl;
                    transLogStruct.listDetails.Add(transLogDetailStruct);
                }

                // The same limit as for the log status above, so the log and the request agree on
                // which periods go out.
                if (meldung.Von.CompareTo(DateTime.Today.AddYears(2)) <= 0)
                {
                    objOTA.Inventories.Inventory[i] = new OTA_HotelInvCountNotifRQ.BaseInvCountType();
                    objOTA.Inventories.Inventory[i].StatusApplicationControl = new OTA_HotelInvCountNotifRQ.StatusApplicationControlType();
                    // Dates are sent as year-month-day without a time, so any time part of Von and
                    // Bis is dropped.
                    objOTA.Inventories.Inventory[i].StatusApplicationControl.Start = String.Format("{0:0000}-{1:00}-{2:00}", meldung.Von.Year, meldung.Von.Month, meldung.Von.Day);
                    objOTA.Inventories.Inventory[i].StatusApplicationControl.End = String.Format("{0:0000}-{1:00}-{2:00}", meldung.Bis.Year, meldung.Bis.Month, meldung.Bis.Day);
                    objOTA.Inventories.Inventory[i].StatusApplicationControl.InvCode = invcode;
                    objOTA.Inventories.Inventory[i].InvCounts = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount[1];
                    objOTA.Inventories.Inventory[i].InvCounts[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount();
                    // The count goes out as plain integer text.
                    objOTA.Inventories.Inventory[i].InvCounts[0].Count = String.Format("{0}", meldung.Anzahl);
                }
            }

            // Request senden //////////////////////////////////////////////////////////
            XmlSerializer xs1 = new XmlSerializer(objOTA.GetType());
            StringWriter m_writer1 = new StringWriter();
            xs1.Serialize(m_writer1, objOTA);
            string sXMLOut = m_writer1.ToString();

            // The request is sent even when every slot was skipped.
            OtaDRATATRARequestReturn retval = this.doRequest(sXMLOut, DRATATRA_URL_DATA, false);

            if (bTransLog)
            {
                // The log keeps the serializer output and the raw response, with result 1 for
                // success and 0 otherwise; the details are saved only after the request.
                transLogStruct.requestxml = sXMLOut;
                transLogStruct.resultxml = retval.Result;
                if (!retval.Erroneous)
                {
                    transLogStruct.result = 1;
                }
                else
                {
                    transLogStruct.result = 0;
                }
                transLogBean.save(transLogStruct);
                foreach (myAccomodation.OtaTransLogDetailStruct otds in transLogStruct.listDetails)
                {
                    transLogDetailsBean.save(otds);
                }
            }

            // The caller decides from Erroneous whether the Belegung counts as transferred.
            return retval;
        }

        // Satz einer Belegung in eine HotelInvCountMessage 
        public OtaDRATATRARequestReturn changeBelegung(DateTime dtVon, DateTime dtBis, String invcode, int count)
        {
            // OTA_HotelInvCountNotifRQ - Request used to update inventory counts ////////////////////////////////////
            OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ objOTA2 = new OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ();
            // Builds the same inventory request as the list variant, but for exactly one period,
            // with no two-year limit and no transaction log.
            objOTA2.Target = OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQTarget.Production;
            objOTA2.TargetSpecified = false;
            objOTA2.TimeStamp = DateTime.Now;
            objOTA2.TimeStampSpecified = true;
            objOTA2.Version = 1.000M;
            objOTA2.POS = new OTA_HotelInvCountNotifRQ.SourceType[1];
            objOTA2.POS[0] = new OTA_HotelInvCountNotifRQ.SourceType();
            objOTA2.POS[0].AgentSine = this.Login.AgentSine;
            objOTA2.POS[0].AgentDutyCode = this.Login.AgentDutyCode;
            objOTA2.POS[0].HotelCode = this.Login.HotelCode;
            objOTA2.POS[0].RequestorID = new OTA_HotelInvCountNotifRQ.SourceTypeRequestorID();
            objOTA2.POS[0].RequestorID.ID_Context = this.Login.RequestorID;
            objOTA2.POS[0].RequestorID.Name = this.Login.RequestorName;
            objOTA2.POS[0].RequestorID.MessagePassword = this.Login.RequestorPassword;
            objOTA2.Inventories = new OTA_HotelInvCountNotifRQ.InvCountType();
            objOTA2.Inventories.Inventory = new OTA_HotelInvCountNotifRQ.BaseInvCountType[1];
            objOTA2.Inventories.Inventory[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountType();
            objOTA2.Inventories.Inventory[0].StatusApplicationControl = new OTA_HotelInvCountNotifRQ.StatusApplicationControlType();
            objOTA2.Inventories.Inventory[0].StatusApplicationControl.Start = String.Format("{0:0000}-{1:00}-{2:00}", dtVon.Year, dtVon.Month, dtVon.Day);
            objOTA2.Inventories.Inventory[0].StatusApplicationControl.End = String.Format("{0:0000}-{1:00}-{2:00}", dtBis.Year, dtBis.Month, dtBis.Day);
            objOTA2.Inventories.Inventory[0].StatusApplicationControl.InvCode = invcode;
            objOTA2.Inventories.Inventory[0].InvCounts = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount[1];
            objOTA2.Inventories.Inventory[0].InvCounts[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount();
            // count is sent as plain integer text.
            objOTA2.Inventories.Inventory[0].InvCounts[0].Count = String.Format("{0}", count);

            XmlSerializer xs1 = new XmlSerializer(objOTA2.GetType());
            StringWriter m_writer1 = new StringWriter();
            xs1.Serialize(m_writer1, objOTA2);
            string sXMLOut = m_writer1.ToString();

            // Returns the result of doRequest unchanged, so the caller sees Erroneous and the raw
            // response.
            return this.doRequest(sXMLOut, DRATATRA_URL_DATA, false);
        }

        //=========================================================================================
        public Hashtable listKategorien(Boolean bExtended)
        {
            // Cleared first, so after the call lastError is empty unless this run failed.
            lastError = "";
            // Keys are RoomIDs, so each room appears once; the value format depends on bExtended.
            Hashtable ht = new Hashtable();

            // OTA_HotelRoomListRQ ////////////////////////////////////
            OTA_HotelRoomListRQ.OTA_HotelRoomListRQ objOTA = new OTA_HotelRoomListRQ.OTA_HotelRoomListRQ();
            objOTA.Target = OTA_HotelRoomListRQ.OTA_HotelRoomListRQTarget.Production;
            // This request sets TargetSpecified, so Target is written, unlike in the inventory and
            // rate notifications.
            objOTA.TargetSpecified = true;
            objOTA.TimeStamp = DateTime.Now;
            objOTA.TimeStampSpecified = true;
            objOTA.Version = 1.000M;
            objOTA.POS = new OTA_HotelRoomListRQ.SourceType[1];
            objOTA.POS[0] = new OTA_HotelRoomListRQ.SourceType();
            objOTA.POS[0].AgentSine = this.Login.AgentSine;
            objOTA.POS[0].AgentDutyCode = this.Login.AgentDutyCode;
            objOTA.POS[0].HotelCode = this.Login.HotelCode;
            objOTA.POS[0].RequestorID = new OTA_HotelRoomListRQ.SourceTypeRequestorID();
            objOTA.POS[0].RequestorID.ID_Context = this.Login.RequestorID;
            objOTA.POS[0].RequestorID.Name = this.Login.RequestorName;
            objOTA.POS[0].RequestorID.MessagePassword = this.Login.RequestorPassword;

            // Request senden //////////////////////////////////////////////////////////
            XmlSerializer xs1 = new XmlSerializer(objOTA.GetType());
            StringWriter m_writer1 = new StringWriter();
            xs1.Serialize(m_writer1, objOTA);
            string sXMLOut = m_writer1.ToString();

            // Only Result is used and Erroneous is not checked, so a failed request shows up as a
            // deserialization error in lastError.
            OtaDRATATRARequestReturn ret = this.doRequest(sXMLOut, DRATATRA_URL_DATA, false);
            String retval = ret.Result;
            // Wrapping every Text content in CDATA makes characters such as & or < inside
            // descriptions read as plain text instead of breaking the parse.
            retval = retval.Replace("<Text>", "<Text><![CDATA[");
            retval = retval.Replace("</Text>", "]]></Text>");

            OTA_HotelRoomListRS.OTA_HotelRoomListRS hotelRoomListResponse = new OTA_HotelRoomListRS.OTA_HotelRoomListRS();
            XmlSerializer xs = new XmlSerializer(hotelRoomListResponse.GetType());
            TextReader tr2 = new StringReader(retval);

            try
            {
                hotelRoomListResponse = (OTA_HotelRoomListRS.OTA_HotelRoomListRS)xs.Deserialize(tr2);
                if (hotelRoomListResponse.Items != null)
                {
                    foreach (Object item in hotelRoomListResponse.Items)
                    {
                        System.Type t = item.GetType();
                        if (t.Name.Equals("SuccessType"))
                        {
                        }
                        else if (t.Name.Equals("ErrorsType"))
                        {
                            OTA_HotelRoomListRS.ErrorsType errorsType = (OTA_HotelRoomListRS.ErrorsType)item;
                            // Errors reported by the service are walked but not stored, so an
                            // error response gives an empty table with lastError still empty.
                            foreach (OTA_HotelRoomListRS.ErrorType errorType in errorsType.Error)
                            {
                            }
                        }
                        else if (t.Name.Equals("WarningsType"))
                        {
                            OTA_HotelRoomListRS.WarningsType warningsType = (OTA_HotelRoomListRS.WarningsType)item;
                            foreach (OTA_HotelRoomListRS.WarningType warningType in warningsType.Warning)
                            {
                                if (warningType.ShortText.Equals("No Results"))
                                {
                                    break;
                                }
                            }
                        }
                        else if (t.Name.Equals("OTA_HotelRoomListRSHotelRoomLists"))
                        {
                            OTA_HotelRoomListRS.OTA_HotelRoomListRSHotelRoomLists hotelRoomLists = (OTA_HotelRoomListRS.OTA_HotelRoomListRSHotelRoomLists)item;
                            foreach (OTA_HotelRoomListRS.HotelRoomListType HotelRoomList in hotelRoomLists.HotelRoomList)
                            {
                                // Only the room types of the first RoomStay in each room list are
                                // read.
                                if (HotelRoomList.RoomStays.Length > 0)
                                {
                                    foreach (OTA_HotelRoomListRS.RoomTypeType roomType in HotelRoomList.RoomStays[0].RoomTypes)
                                    {
                                        // Only types marked as rooms are listed; when several
                                        // lists contain the same RoomID, the first one wins.
                                        if (roomType.IsRoom)
                                        {
                                            String key = roomType.RoomID;
                                            if (!ht.ContainsKey(key))
                                            {
                                                if (bExtended)
                                                {
                                                    // The extended text pads the RoomID to five
                                                    // characters, adds a space, a colon and a space,
                                                    // then the room name, so RoomID DZ gives "DZ    : "
                                                    // followed by the name.
                                                    ht.Add(key, String.Format("{0,-5} ", roomType.RoomID) + ": " + roomType.RoomDescription.Name);
                                                }
                                                else
                                                {
                                                    ht.Add(key, String.Format("{0}", roomType.RoomID));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a failed request whose text cannot be deserialized, ends
                // the walk; entries added so far remain in the table.
                lastError = e.ToString();
            }

            return ht;
        }

        //=========================================================================================
        public System.Collections.Generic.List<OtaDRATATRALeistungenStruct> getKategorien()
        {
            // Sends the same room list request as listKategorien but does not apply its CDATA
            // wrapping, so the response is parsed exactly as received.
            System.Collections.Generic.List<OtaDRATATRALeistungenStruct> result = new System.Collections.Generic.List<OtaDRATATRALeistungenStruct>();
            lastError = "";
            // ht only tracks RoomIDs already taken, so each room yields one struct.
            Hashtable ht = new Hashtable();

            // OTA_HotelRoomListRQ ////////////////////////////////////
            OTA_HotelRoomListRQ.OTA_HotelRoomListRQ objOTA = new OTA_HotelRoomListRQ.OTA_HotelRoomListRQ();
            objOTA.Target = OTA_HotelRoomListRQ.OTA_HotelRoomListRQTarget.Production;
            objOTA.TargetSpecified = true;
            objOTA.TimeStamp = DateTime.Now;
            objOTA.TimeStampSpecified = true;
            objOTA.Version = 1.000M;
            objOTA.POS = new OTA_HotelRoomListRQ.SourceType[1];
            objOTA.POS[0] = new OTA_HotelRoomListRQ.SourceType();
            objOTA.POS[0].AgentSine = this.Login.AgentSine;
            objOTA.POS[0].AgentDutyCode = this.Login.AgentDutyCode;
            objOTA.POS[0].HotelCode = this.Login.HotelCode;
            objOTA.POS[0].RequestorID = new OTA_HotelRoomListRQ.SourceTypeRequestorID();
            objOTA.POS[0].RequestorID.ID_Context = this.Login.RequestorID;
            objOTA.POS[0].RequestorID.Name = this.Login.RequestorName;
            objOTA.POS[0].RequestorID.MessagePassword = this.Login.RequestorPassword;

            // Request senden //////////////////////////////////////////////////////////
            XmlSerializer xs1 = new XmlSerializer(objOTA.GetType());
            StringWriter m_writer1 = new StringWriter();
            xs1.Serialize(m_writer1, objOTA);
            string sXMLOut = m_writer1.ToString();

            OtaDRATATRARequestReturn ret = this.doRequest(sXMLOut, DRATATRA_URL_DATA, false);
            String retval = ret.Result;

            OTA_HotelRoomListRS.OTA_HotelRoomListRS hotelRoomListResponse = new OTA_HotelRoomListRS.OTA_HotelRoomListRS();
            XmlSerializer xs = new XmlSerializer(hotelRoomListResponse.GetType());
            TextReader tr2 = new StringReader(retval);

            try
            {
                hotelRoomListResponse = (OTA_HotelRoomListRS.OTA_HotelRoomListRS)xs.Deserialize(tr2);
                if (hotelRoomListResponse.Items != null)
                {
                    foreach (Object item in hotelRoomListResponse.Items)
                    {
                        System.Type t = item.GetType();
                        if (t.Name.Equals("SuccessType"))
                        {
                        }
                        else if (t.Name.Equals("ErrorsType"))
                        {
                            OTA_HotelRoomListRS.ErrorsType errorsType = (OTA_HotelRoomListRS.ErrorsType)item;
                            foreach (OTA_HotelRoomListRS.ErrorType errorType in errorsType.Error)
                            {
                            }
                        }
                        else if (t.Name.Equals("WarningsType"))
                        {
                            OTA_HotelRoomListRS.WarningsType warningsType = (OTA_HotelRoomListRS.WarningsType)item;
                            foreach (OTA_HotelRoomListRS.WarningType warningType in warningsType.Warning)
                            {
                                if (warningType.ShortText.Equals("No Results"))
                                {
                                    break;
                                }
                            }
                        }
                        else if (t.Name.Equals("OTA_HotelRoomListRSHotelRoomLists"))
                        {
                            OTA_HotelRoomListRS.OTA_HotelRoomListRSHotelRoomLists hotelRoomLists = (OTA_HotelRoomListRS.OTA_HotelRoomListRSHotelRoomLists)item;
                            foreach (OTA_HotelRoomListRS.HotelRoomListType HotelRoomList in hotelRoomLists.HotelRoomList)
                            {
                                if (HotelRoomList.RoomStays.Length > 0)
                                {
                                    foreach (OTA_HotelRoomListRS.RoomTypeType roomType in HotelRoomList.RoomStays[0].RoomTypes)
                                    {
                                        if (roomType.IsRoom)
                                        {
                                            String key = roomType.RoomID;
                                            if (!ht.ContainsKey(key))
                                            {
                                                ht.Add(key, String.Format("{0}", roomType.RoomID));

                                                // Each struct carries the room name, RoomID and
                                                // RoomTypeCode of the first room type seen for that
                                                // RoomID.
                                                OtaDRATATRALeistungenStruct ols = new OtaDRATATRALeistungenStruct();
                                                ols.Bezeichnung = roomType.RoomDescription.Name;
                                                ols.RoomID = roomType.RoomID;
                                                ols.TypCode = roomType.RoomTypeCode;
                                                result.Add(ols);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure ends the walk; structs added before it are still returned, and the
                // exception text is in lastError.
                lastError = e.ToString();
            }

            return result;
        }

        //=========================================================================================
        public System.Collections.Generic.List<OtaDRATATRARoomRateStruct> getRoomRates()
        {
            // Reads rate plans from the same room list response the category readers use.
            System.Collections.Generic.List<OtaDRATATRARoomRateStruct> result = new System.Collections.Generic.List<OtaDRATATRARoomRateStruct>();
            lastError = "";
            Hashtable ht = new Hashtable();

            // OTA_HotelRoomListRQ ////////////////////////////////////
            OTA_HotelRoomListRQ.OTA_HotelRoomListRQ objOTA = new OTA_HotelRoomListRQ.OTA_HotelRoomListRQ();
            objOTA.Target = OTA_HotelRoomListRQ.OTA_HotelRoomListRQTarget.Production;
            objOTA.TargetSpecified = true;
            objOTA.TimeStamp = DateTime.Now;
            objOTA.TimeStampSpecified = true;
            objOTA.Version = 1.000M;
            objOTA.POS = new OTA_HotelRoomListRQ.SourceType[1];
            objOTA.POS[0] = new OTA_HotelRoomListRQ.SourceType();
            objOTA.POS[0].AgentSine = this.Login.AgentSine;
            objOTA.POS[0].AgentDutyCode = this.Login.AgentDutyCode;
            objOTA.POS[0].HotelCode = this.Login.HotelCode;
            objOTA.POS[0].RequestorID = new OTA_HotelRoomListRQ.SourceTypeRequestorID();
            objOTA.POS[0].RequestorID.ID_Context = this.Login.RequestorID;
            objOTA.POS[0].RequestorID.Name = this.Login.RequestorName;
            objOTA.POS[0].RequestorID.MessagePassword = this.Login.RequestorPassword;

            // Request senden //////////////////////////////////////////////////////////
            XmlSerializer xs1 = new XmlSerializer(objOTA.GetType());
            StringWriter m_writer1 = new StringWriter();
            xs1.Serialize(m_writer1, objOTA);
            string sXMLOut = m_writer1.ToString();

            OtaDRATATRARequestReturn ret = this.doRequest(sXMLOut, DRATATRA_URL_DATA, false);
            String retval = ret.Result;

            OTA_HotelRoomListRS.OTA_HotelRoomListRS hotelRoomListResponse = new OTA_HotelRoomListRS.OTA_HotelRoomListRS();
            XmlSerializer xs = new XmlSerializer(hotelRoomListResponse.GetType());
            TextReader tr2 = new StringReader(retval);

            try
            {
                hotelRoomListResponse = (OTA_HotelRoomListRS.OTA_HotelRoomListRS)xs.Deserialize(tr2);
                if (hotelRoomListResponse.Items != null)
                {
                    foreach (Object item in hotelRoomListResponse.Items)
                    {
                        System.Type t = item.GetType();
                        if (t.Name.Equals("SuccessType"))
                        {
                        }
                        else if (t.Name.Equals("ErrorsType"))
                        {
                            OTA_HotelRoomListRS.ErrorsType errorsType = (OTA_HotelRoomListRS.ErrorsType)item;
                            foreach (OTA_HotelRoomListRS.ErrorType errorType in errorsType.Error)
                            {
                            }
                        }
                        else if (t.Name.Equals("WarningsType"))
                        {
                            OTA_HotelRoomListRS.WarningsType warningsType = (OTA_HotelRoomListRS.WarningsType)item;
                            foreach (OTA_HotelRoomListRS.WarningType warningType in warningsType.Warning)
                            {
                                if (warningType.ShortText.Equals("No Results"))
                                {
                                    break;
                                }
                            }
                        }
                        else if (t.Name.Equals("OTA_HotelRoomListRSHotelRoomLists"))
                        {
                            OTA_HotelRoomListRS.OTA_HotelRoomListRSHotelRoomLists hotelRoomLists = (OTA_HotelRoomListRS.OTA_HotelRoomListRSHotelRoomLists)item;
                            foreach (OTA_HotelRoomListRS.HotelRoomListType HotelRoomList in hotelRoomLists.HotelRoomList)
                            {
                                if (HotelRoomList.RoomStays.Length > 0)
                                {
                                    // Only the first RoomStay of each room list is read; a room
                                    // stay without RoomRate entries adds nothing.
                                    if (HotelRoomList.RoomStays[0].RoomRates.RoomRate != null)
                                    {
                                        // Rate plans are not deduplicated: a plan listed under
                                        // several room lists is added once for each of them.
                                        foreach (OTA_HotelRoomListRS.RoomStayTypeRoomRatesRoomRate roomRate in HotelRoomList.RoomStays[0].RoomRates.RoomRate)
                                        {
                                            OtaDRATATRARoomRateStruct orrstr = new OtaDRATATRARoomRateStruct();
                                            orrstr.RatePlanID = roomRate.RatePlanID;
                                            orrstr.RatePlanName = roomRate.RatePlanName;
                                            result.Add(orrstr);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure ends the walk; rate plans added before it are still returned, and the
                // exception text is in lastError.
                lastError = e.ToString();
            }

            return result;
        }

        //=========================================================================================
        public System.Collections.Generic.List<OtaDRATATRAServicesStruct> getExtras()
        {
            System.Collections.Generic.List<OtaDRATATRAServicesStruct> result = new System.Collections.Generic.List<OtaDRATATRAServicesStruct>();
            lastError = "";

            // OTA_HotelExtraListRQ ////////////////////////////////////
            OTA_HotelExtraListRQ.OTA_HotelExtraListRQ objOTA = new OTA_HotelExtraListRQ.OTA_HotelExtraListRQ();

            objOTA.Target = OTA_HotelExtraListRQ.OTA_HotelExtraListRQTarget.Production;
            objOTA.TargetSpecified = true;
            objOTA.TimeStamp = DateTime.Now;
            objOTA.TimeStampSpecified = true;
            objOTA.Version = 1.000M;
            objOTA.POS = new OTA_HotelExtraListRQ.SourceType[1];
            objOTA.POS[0] = new OTA_HotelExtraListRQ.SourceType();
            objOTA.POS[0].AgentSine = this.Login.AgentSine;
            objOTA.POS[0].AgentDutyCode = this.Login.AgentDutyCode;
            objOTA.POS[0].HotelCode = this.Login.HotelCode;
            objOTA.POS[0].RequestorID = new OTA_HotelExtraListRQ.SourceTypeRequestorID();
            objOTA.POS[0].RequestorID.ID_Context = this.Login.RequestorID;
            objOTA.POS[0].RequestorID.Name = this.Login.RequestorName;
            objOTA.POS[0].RequestorID.MessagePassword = this.Login.RequestorPassword;
            
            // Request senden //////////////////////////////////////////////////////////
            XmlSerializer xs1 = new XmlSerializer(objOTA.GetType());
            StringWriter m_writer1 = new StringWriter();
            xs1.Serialize(m_writer1, objOTA);
            string sXMLOut = m_writer1.ToString();

            OtaDRATATRARequestReturn ret = this.doRequest(sXMLOut, DRATATRA_URL_DATA, false);
            String retval = ret.Result;

            OTA_HotelExtraListRS.OTA_HotelExtraListRS hotelExtraListResponse = new OTA_HotelExtraListRS.OTA_HotelExtraListRS();
            XmlSerializer xs = new XmlSerializer(hotelExtraListResponse.GetType());
            TextReader tr2 = new StringReader(retval);

            try
            {
                hotelExtraListResponse = (OTA_HotelExtraListRS.OTA_HotelExtraListRS)xs.Deserialize(tr2);
                if (hotelExtraListResponse.Items != null)
                {
                    foreach (Object item in hotelExtraListResponse.Items)
                    {
                        System.Type t = item.GetType();
                        if (t.Name.Equals("SuccessType"))
                        {
                        }
                        else if (t.Name.Equals("ErrorsType"))
                        {
                        }
                        else if (t.Name.Equals("WarningsType"))
                        {
                        }
                        else if (t.Name.Equals("OTA_HotelExtraListRSExtraLists"))
                        {
                            // Only the extra lists are read; success, error and warning items are
                            // passed over, so an error response returns an empty list with
                            // lastError empty.
                            OTA_HotelExtraListRS.OTA_HotelExtraListRSExtraLists hotelExtraLists = (OTA_HotelExtraListRS.OTA_HotelExtraListRSExtraLists)item;
                            foreach (OTA_HotelExtraListRS.OTA_HotelExtraListRSExtraListsExtra HotelExtraList in hotelExtraLists.Extra)
                            {
                                // Extras with an empty title are left out.
                                if (HotelExtraList.Title.Length > 0)
                                {
                                    OtaDRATATRAServicesStruct ses = new OtaDRATATRAServicesStruct();
                                    ses.Title = HotelExtraList.Title;
                                    
                                    try
                                    {
                                        // An Id or Price that cannot be parsed keeps the struct's
                                        // default. Price is written with a decimal point.
                                        ses.Id = int.Parse(HotelExtraList.Id);
                                    }
                                    catch (FormatException)
                                    {

                                    }
                                    try
                                    {
                                        ses.Price = double.Parse(HotelExtraList.Price, System.Globalization.CultureInfo.InvariantCulture);
                                    }
                                    catch (FormatException)
                                    {

                                    }
                                    ses.Type = HotelExtraList.Type;
                                    result.Add(ses);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure ends the walk; extras added before it are still returned, and the
                // exception text is in lastError.
                lastError = e.ToString();
            }

            return result;
        }
        
        //=========================================================================================
        public void transferBelegungen(myAccomodation.database db, int mandantid, BackgroundWorker bw, int anzahlMandanten)
        {
            // Sends the pending availability of every record due for "DRATATRA" and this Mandant.
            myAccomodation.OtaBelegungBean ob = new myAccomodation.OtaBelegungBean(db);
            // Each record holds one month of availability for one external room code.
            System.Collections.Generic.List<myAccomodation.OtaBelegungStruct> belegungen = ob.getBelegungen2TransferOnMandant(mandantid, "DRATATRA");

            // done is passed by reference to every doTransfer call, so the progress value grows
            // over all records of this Mandant.
            int done = 0;
            foreach (myAccomodation.OtaBelegungStruct obs in belegungen)
            {
                // An empty result means sent without error or nothing to send; in both cases the
                // current Belegung is stored as transferred, which is the base the next partial
                // transfer compares against. A failed record stays pending and is sent again on
                // the next run.
                if (this.doTransfer(obs, bw, anzahlMandanten, belegungen.Count, ref done, db).Equals(""))
                {
                    ob.saveTransfered(obs.Id, obs.Belegung);
                }
            }
        }

        //=========================================================================================
        private System.Collections.Generic.List<myAccomodation.OtaBelegungMeldung> getMeldungen(myAccomodation.OtaBelegungStruct obs)
        {
            // Turns a month's Belegung string into periods of equal count that changeBelegung can
            // send.
            System.Collections.Generic.List<myAccomodation.OtaBelegungMeldung> result = new System.Collections.Generic.List<myAccomodation.OtaBelegungMeldung>();
            myAccomodation.OtaBelegungMeldung meldung = null;

            // Each character of Belegung stands for one day, starting on the first of obs.Monat,
            // so index i is day i+1.
            DateTime datum = new DateTime(obs.Jahr, obs.Monat, 1);
            // count -1 marks that no run is open; the partial path resets to it after each
            // unchanged day.
            int count = -1;

            // Maps each character to its count; a character missing from the table unboxes null
            // and throws a NullReferenceException.
            Hashtable htBytes = myAccomodation.Util.prepareDecodingBelegungBytes();

            // With nothing stored as transferred, every day of the month is sent.
            if (obs.BelegungTransfered.Equals(""))
            {
                // volltransfer
                for (int i = 0; i < obs.Belegung.Count(); i++)
                {
                    // Consecutive days with the same count are merged; for example decoded counts
                    // 2, 2, 3 give one Meldung for days 1 to 2 with Anzahl 2 and one for day 3
                    // with Anzahl 3.
                    int zahl = (int)htBytes[obs.Belegung.Substring(i, 1)];
                    if (count != zahl)
                    {
                        if (meldung != null)
                        {
                            result.Add(meldung);
                        }

                        meldung = new myAccomodation.OtaBelegungMeldung();
                        meldung.Von = datum.AddDays(i);
                        meldung.Bis = datum.AddDays(i);
                        meldung.Anzahl = zahl;
                        count = zahl;
                    }
                    else
                    {
                        meldung.Bis = datum.AddDays(i);
                    }
                }
                // The last open run is added after the loop; an empty Belegung gives no Meldung.
                if (meldung !=null)
                {
                    result.Add(meldung);
                }
            }
            else
            {
                // teiltransfer
                string diff = "";
                // diff holds "x" for each day whose count equals the transferred one and the
                // current character otherwise; BelegungTransfered must be at least as long as
                // Belegung, or Substring throws.
                Boolean bNothingToTransfer = true;
                for (int i = 0; i < obs.Belegung.Count(); i++)
                {
                    int zahl = (int)htBytes[obs.Belegung.Substring(i, 1)];
                    int zahlTransfered = (int)htBytes[obs.BelegungTransfered.Substring(i, 1)];
                    if (zahl == zahlTransfered)
                    {
                        diff += "x";
                    }
                    else
                    {
                        diff += obs.Belegung.Substring(i, 1);
                        bNothingToTransfer = false;
                    }
                }
                // When no day changed, the result stays empty and doTransfer sends nothing.
                if (!bNothingToTransfer)
                {
                    // Runs are built only from changed days, and an unchanged day closes the open
                    // run. For example current counts 2, 2, 2, 5 against transferred 2, 3, 3, 5
                    // give diff x, c, c, x and one Meldung for days 2 to 3 with Anzahl 2.
                    for (int i=0; i<diff.Length; i++)
                    {
                        if (!diff.Substring(i, 1).Equals("x"))
                        {
                            int zahl = (int)htBytes[diff.Substring(i, 1)];
                            if (count != zahl)
                            {
                                if (meldung != null)
                                {
                                    result.Add(meldung);
                                }

                                meldung = new myAccomodation.OtaBelegungMeldung();
                                meldung.Von = datum.AddDays(i);
                                meldung.Bis = datum.AddDays(i);
                                meldung.Anzahl = zahl;
                                count = zahl;
                            }
                            else
                            {
                                meldung.Bis = datum.AddDays(i);
                            }
                        }
                        else
                        {
                            if (meldung != null)
                            {
                                result.Add(meldung);
                                meldung = null;
                            }
                            // Resetting count makes a changed day after an unchanged one open a
                            // new Meldung, even when its count equals that of the previous run.
                            count = -1;
                        }
                    }
                    if (meldung != null)
                    {
                        result.Add(meldung);
                        meldung = null;
                    }
                }
            }

            return result;
        }

        //=========================================================================================
        private string doTransfer(myAccomodation.OtaBelegungStruct obs, BackgroundWorker bw, int anzahlMandanten, int anzahlSaetze, ref Int32 done, myAccomodation.database db)
        {
            System.Collections.Generic.List<myAccomodation.OtaBelegungMeldung> meldungen = this.getMeldungen(obs);
            string result = "";

            // Without Meldungen nothing is sent, done is not increased, and the empty result lets
            // the caller store the record as transferred.
            if (meldungen.Count > 0)
            {
                // All Meldungen of the record go out in one inventory request, with the record's
                // ExtId as invcode.
                if (this.changeBelegung(meldungen, obs.ExtId, db).Erroneous)
                {
                    result = "ERROR";
                }
                // done counts processed records, failed ones included.
                done++;
                // Example: 2 Mandanten, 10 records, 3 Meldungen and done 4 give 100 / 2 / 10 / 3 *
                // 4 = 6.67, reported as 7. Dividing by meldungen.Count makes the value depend on
                // the current record's Meldungen as well.
                double percentage = (((double)100 / anzahlMandanten) / anzahlSaetze) / meldungen.Count * done;
                if (percentage == 0)
                {
                    percentage = 1;
                }
                else if (percentage > 100)
                {
                    // Values above 100 are cut to 100, so the reported percentage stays between 1
                    // and 100.
                    percentage = 100;
                }
                // Rounded through "{0:0}" formatting and parsed back; ReportProgress throws
                // InvalidOperationException when the worker was not created with
                // WorkerReportsProgress.
                bw.ReportProgress(int.Parse(String.Format("{0:0}", percentage)));
            }
            return result;
        }
        
        //=========================================================================================
        public OtaDRATATRARequestReturn setPreise()
        {
            lastError = "";
            OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQ objOTA2 = new OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQ();
            objOTA2.Target = OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQTarget.Production;
            objOTA2.TargetSpecified = false;
            objOTA2.TimeStamp = DateTime.Now;
            objOTA2.TimeStampSpecified = true;
            objOTA2.Version = 1.000M;
            objOTA2.POS = new OTA_HotelRateAmountNotifRQ.SourceType[1];
            objOTA2.POS[0] = new OTA_HotelRateAmountNotifRQ.SourceType();
            objOTA2.POS[0].AgentSine = this.Login.AgentSine;
            objOTA2.POS[0].AgentDutyCode = this.Login.AgentDutyCode;
            objOTA2.POS[0].HotelCode = this.Login.HotelCode;
            objOTA2.POS[0].RequestorID = new OTA_HotelRateAmountNotifRQ.SourceTypeRequestorID();
            objOTA2.POS[0].RequestorID.ID_Context = this.Login.RequestorID;
            objOTA2.POS[0].RequestorID.Name = this.Login.RequestorName;
            objOTA2.POS[0].RequestorID.MessagePassword = this.Login.RequestorPassword;
            objOTA2.RateAmountMessages = new OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQRateAmountMessages();
            objOTA2.RateAmountMessages.HotelCode= "hotelns";
            objOTA2.RateAmountMessages.RateAmountMessage = new OTA_HotelRateAmountNotifRQ.RateAmountMessageType[1];
            objOTA2.RateAmountMessages.RateAmountMessage[0] = new OTA_HotelRateAmountNotifRQ.RateAmountMessageType();
            objOTA2.RateAmountMessages.RateAmountMessage[0].StatusApplicationControl = new OTA_HotelRateAmountNotifRQ.StatusApplicationControlType();
            objOTA2.RateAmountMessages.RateAmountMessage[0].StatusApplicationControl.RatePlanCodeType = OTA_HotelRateAmountNotifRQ.StatusApplicationControlTypeRatePlanCodeType.BAR;
            objOTA2.RateAmountMessages.RateAmountMessage[0].StatusApplicationControl.RatePlanCodeType = OTA_HotelRateAmountNotifRQ.StatusApplicationControlTypeRatePlanCodeType.CODE;
            objOTA2.RateAmountMessages.RateAmountMessage[0].StatusApplicationControl.InvCode = "47090";
            objOTA2.RateAmountMessages.RateAmountMessage[0].StatusApplicationControl.RatePlanCode = "48079";
            objOTA2.RateAmountMessages.RateAmountMessage[0].Rates = new OTA_HotelRateAmountNotifRQ.RateAmountMessageTypeRate[1];
            objOTA2.RateAmountMessages.RateAmountMessage[0].Rates[0] = new OTA_HotelRateAmountNotifRQ.RateAmountMessageTypeRate();
            objOTA2.RateAmountMessages.RateAmountMessage[0].Rates[0].Start = "2021-05-01";
            objOTA2.RateAmountMessages.RateAmountMessage[0].Rates[0].End = "2021-05-31";
            objOTA2.RateAmountMessages.RateAmountMessage[0].Rates[0].BaseByGuestAmts = new OTA_HotelRateAmountNotifRQ.RateUploadTypeBaseByGuestAmt[1];
            objOTA2.RateAmountMessages.RateAmountMessage[0].Rates[0].BaseByGuestAmts[0] = new OTA_HotelRateAmountNotifRQ.RateUploadTypeBaseByGuestAmt();
            objOTA2.RateAmountMessages.RateAmountMessage[0].Rates[0].BaseByGuestAmts[0].NumberOfGuests = "1";
            objOTA2.RateAmountMessages.RateAmountMessage[0].Rates[0].BaseByGuestAmts[0].AmountAfterTax=100;
            objOTA2.RateAmountMessages.RateAmountMessage[0].Rates[0].BaseByGuestAmts[0].AmountAfterTaxSpecified = true;

            XmlSerializer xs1 = new XmlSerializer(objOTA2.GetType());
            StringWriter m_writer1 = new StringWriter();
            xs1.Serialize(m_writer1, objOTA2);
            string sXMLOut = m_writer1.ToString();

            return this.doRequest(sXMLOut, DRATATRA_URL_DATA, false);
        }

        //=========================================================================================
        public void transferPreise(myAccomodation.database db, int mandantid, BackgroundWorker bw, int anzahlMandanten)
        {
            // Sends the pending prices for "DRATATRA" and this Mandant, one request per block of
            // listPreise.
            myAccomodation.OtaPreiseBean ob = new myAccomodation.OtaPreiseBean(db);
            // The keys are sorted strings, so blocks are sent in key order; each value holds all
            // pending entries of one block.
            System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<myAccomodation.OtaPreiseStruct>> listPreise = ob.getOtaPreise2(mandantid, "DRATATRA");

            if (listPreise.Count > 0)
            {
                try
                {
                    foreach (System.Collections.Generic.List<myAccomodation.OtaPreiseStruct> parray in listPreise.Values) // pro inventar+rateplancode ein Block
                    {
                        // htArrivals gathers the block's current entries into groups that share
                        // ExtId, rate plan, period and age range; each group becomes one
                        // RateAmountMessage.
                        System.Collections.Hashtable htArrivals = new Hashtable();
                        System.Collections.Generic.List<myAccomodation.OtaPreiseStruct> listArrivals = null;
                        string thisKey = "";

                        foreach (myAccomodation.OtaPreiseStruct ps in parray)
                        {
                            // Entries that ended before today are marked done at once and are not
                            // sent.
                            if (ps.Bis.CompareTo(System.DateTime.Today)<0) // AVList
                            {
                                ps.Status = myAccomodation.Constants.OTA_STATUS_DONE;
                                ob.save(ps, ps.Id);
                                continue;
                            }
                            // Von and Bis enter the key as short date text of the current culture,
                            // so two entries differing only in their time fall into the same
                            // group.
                            thisKey = String.Format("{0}|{1}|{2}|{3}|{4}|{5}", ps.ExtId, ps.RatePlanCode, ps.Von.ToShortDateString(), ps.Bis.ToShortDateString(), ps.AlterVon, ps.AlterBis);
                            if (!htArrivals.ContainsKey(thisKey))
                            {
                                listArrivals = new System.Collections.Generic.List<myAccomodation.OtaPreiseStruct>();
                                htArrivals.Add(thisKey, listArrivals);
                            }
                            else
                            {
                                listArrivals = (System.Collections.Generic.List<myAccomodation.OtaPreiseStruct>)htArrivals[thisKey];
                            }
                            listArrivals.Add(ps);
                        }

                        OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQ objOTA2 = new OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQ();
                        objOTA2.Target = OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQTarget.Production;
                        objOTA2.TargetSpecified = false;
                        objOTA2.TimeStamp = DateTime.Now;
                        objOTA2.TimeStampSpecified = true;
                        objOTA2.Version = 1.000M;
                        objOTA2.POS = new OTA_HotelRateAmountNotifRQ.SourceType[1];
                        objOTA2.POS[0] = new OTA_HotelRateAmountNotifRQ.SourceType();
                        objOTA2.POS[0].AgentSine = this.Login.AgentSine;
                        objOTA2.POS[0].AgentDutyCode = this.Login.AgentDutyCode;
                        objOTA2.POS[0].HotelCode = this.Login.HotelCode;
                        objOTA2.POS[0].RequestorID = new OTA_HotelRateAmountNotifRQ.SourceTypeRequestorID();
                        objOTA2.POS[0].RequestorID.ID_Context = this.Login.RequestorID;
                        objOTA2.POS[0].RequestorID.Name = this.Login.RequestorName;
                        objOTA2.POS[0].RequestorID.MessagePassword = this.Login.RequestorPassword;
                        objOTA2.RateAmountMessages = new OTA_HotelRateAmountNotifRQ.OTA_HotelRateAmountNotifRQRateAmountMessages();
                        // Here the header carries the login's hotel code.
                        objOTA2.RateAmountMessages.HotelCode = this.Login.HotelCode;
                        // Sized to the block's entry count, which is at least the number of
                        // groups; unused trailing slots stay null.
                        objOTA2.RateAmountMessages.RateAmountMessage = new OTA_HotelRateAmountNotifRQ.RateAmountMessageType[parray.Count];

                        int i = 0;
                        // Set when a group could not be built; the block is then sent with the
                        // groups that were built, but none of its entries is marked done.
                        Boolean bGroupFailed = false;
                        // Hashtable enumeration order is unspecified, so the order of the messages
                        // in the request can vary between runs.
                        foreach (DictionaryEntry dieArrivals in htArrivals)   // Satz pro Arrival
                        {
                            // iArr indexes the guest amounts of the current group and advances
                            // only for entries whose Bis is not before Von.
                            int iArr = 0;
                            List<myAccomodation.OtaPreiseStruct> value = (List<myAccomodation.OtaPreiseStruct>)dieArrivals.Value;
                            Hashtable htBlockedDays = new Hashtable();

                            // Within a group, entries with the same Key2 are sent once, and the
                            // first one wins.
                            foreach (myAccomodation.OtaPreiseStruct ps in value)
                            {
                                if (!htBlockedDays.ContainsKey(ps.Key2))
                                {
                                    htBlockedDays.Add(ps.Key2, ps);
                                }
                            }

                            try
                            {
                                // An exception while building one group clears its slot and marks
                                // the block as failed; i is not advanced, so the next group reuses
                                // that slot.
                                objOTA2.RateAmountMessages.RateAmountMessage[i] = new OTA_HotelRateAmountNotifRQ.RateAmountMessageType();
                                objOTA2.RateAmountMessages.RateAmountMessage[i].StatusApplicationControl = new OTA_HotelRateAmountNotifRQ.StatusApplicationControlType();
                                objOTA2.RateAmountMessages.RateAmountMessage[i].StatusApplicationControl.RatePlanCodeType = OTA_HotelRateAmountNotifRQ.StatusApplicationControlTypeRatePlanCodeType.BAR;
                                objOTA2.RateAmountMessages.RateAmountMessage[i].StatusApplicationControl.RatePlanCodeType = OTA_HotelRateAmountNotifRQ.StatusApplicationControlTypeRatePlanCodeType.CODE;

                                objOTA2.RateAmountMessages.RateAmountMessage[i].Rates = new OTA_HotelRateAmountNotifRQ.RateAmountMessageTypeRate[1];
                                objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0] = new OTA_HotelRateAmountNotifRQ.RateAmountMessageTypeRate();
                                // One guest amount slot per distinct Key2; a slot stays null when
                                // its entry has Bis before Von.
                                objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].BaseByGuestAmts = new OTA_HotelRateAmountNotifRQ.RateUploadTypeBaseByGuestAmt[htBlockedDays.Count];
                                foreach (DictionaryEntry dieBlockedDays in htBlockedDays)
                                {
                                    myAccomodation.OtaPreiseStruct bd = (myAccomodation.OtaPreiseStruct)dieBlockedDays.Value;
                                    // InvCode and RatePlanCode are set from every entry, but the
                                    // group key makes them equal within a group, so the value left
                                    // is the same whichever entry comes last.
                                    objOTA2.RateAmountMessages.RateAmountMessage[i].StatusApplicationControl.InvCode = bd.ExtId;
                                    objOTA2.RateAmountMessages.RateAmountMessage[i].StatusApplicationControl.RatePlanCode = bd.RatePlanCode;

                                    // A start in the past is moved to today, so a price period
                                    // that began earlier is sent only from today on.
                                    if (bd.Von.CompareTo(DateTime.Today) < 0) // Arrivallist
                                    {
                                        objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].Start = String.Format("{0:0000}-{1:00}-{2:00}", DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                                    }
                                    else
                                    {
                                        objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].Start = String.Format("{0:0000}-{1:00}-{2:00}", bd.Von.Year, bd.Von.Month, bd.Von.Day);
                                    }
                                    if (bd.Bis.CompareTo(bd.Von) >= 0)
                                    {
                                        // The end is capped at two years from today, so a Bis five
                                        // years ahead is sent as today plus two years.
                                        if (bd.Bis.CompareTo(DateTime.Today.AddYears(2)) > 0)
                                        {
                                            DateTime dt = DateTime.Today.AddYears(2);
                                            objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].End = String.Format("{0:0000}-{1:00}-{2:00}", dt.Year, dt.Month, dt.Day);
                                        }
                                        else
                                        {
                                            objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].End = String.Format("{0:0000}-{1:00}-{2:00}", bd.Bis.Year, bd.Bis.Month, bd.Bis.Day);
                                        }
                                        objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].BaseByGuestAmts[iArr] = new OTA_HotelRateAmountNotifRQ.RateUploadTypeBaseByGuestAmt();
                                        objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].BaseByGuestAmts[iArr].NumberOfGuests = String.Format("{0}", bd.AnzPers);
                                        // Preis is turned into its string and parsed back, both
                                        // in the invariant culture.
                                        objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].BaseByGuestAmts[iArr].AmountAfterTax = decimal.Parse(String.Format(CultureInfo.InvariantCulture, "{0}", bd.Preis), NumberStyles.Float, CultureInfo.InvariantCulture);
                                        objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].BaseByGuestAmts[iArr].AmountAfterTaxSpecified = true;

                                        // When both ages are 0 the amount goes out with code "10"
                                        // and no ages; any other range uses "8" with MaxAge one
                                        // above AlterBis, so ages 6 to 11 give MinAge "6" and
                                        // MaxAge "12".
                                        if (bd.AlterVon == 0 && bd.AlterBis == 0)
                                        {
                                            objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].BaseByGuestAmts[iArr].AgeQualifyingCode = "10";
                                        }
                                        else
                                        {
                                            objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].BaseByGuestAmts[iArr].AgeQualifyingCode = "8";
                                            objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].BaseByGuestAmts[iArr].MinAge = String.Format("{0}", bd.AlterVon);
                                            objOTA2.RateAmountMessages.RateAmountMessage[i].Rates[0].BaseByGuestAmts[iArr].MaxAge = String.Format("{0}", bd.AlterBis+1);
                                        }

                                        iArr++;
                                    }
                                }

                                // i advances only after a group was built completely.
                                i++;
                            }
                            catch (Exception)
                            {
                                objOTA2.RateAmountMessages.RateAmountMessage[i] = null;
                                bGroupFailed = true;
                            }
                        }

                        // Request senden //////////////////////////////////////////////////////////
                        XmlSerializer xs1 = new XmlSerializer(objOTA2.GetType());
                        StringWriter m_writer1 = new StringWriter();
                        // Serialize throws InvalidOperationException when the object graph cannot
                        // be written; that reaches the catch below and stops all remaining blocks.
                        xs1.Serialize(m_writer1, objOTA2);
                        string sXMLOut = m_writer1.ToString();

                        // On success, when every group was built, every entry of the block is
                        // marked done, the past ones included. Otherwise none is marked.
                        if (!this.doRequest(sXMLOut, DRATATRA_URL_DATA, false).Erroneous && !bGroupFailed)
                        {
                            foreach (myAccomodation.OtaPreiseStruct ps in parray)
                            {
                                ps.Status = myAccomodation.Constants.OTA_STATUS_DONE;
                                ob.save(ps, ps.Id);
                            }
                        }

                        // Integer division: 3 Mandanten and 4 blocks give 100 / 3 = 33, then 33 /
                        // 4 = 8. Each block reports this same value rather than a running total,
                        // and 0 is raised to 1.
                        int percentage = 100 / anzahlMandanten / listPreise.Count;
                        if (percentage == 0)
                        {
                            percentage = 1;
                        }
                        bw.ReportProgress(percentage);
                    }
                }
                catch (InvalidOperationException ioe)
                {
                    // Only InvalidOperationException is caught and shown in a message box; other
                    // exceptions leave the method. Entries marked done before the failure stay
                    // done.
                    System.Windows.Forms.MessageBox.Show(ioe.ToString());
                }
            }
        }

        //=========================================================================================
        public void transferKonditionen(myAccomodation.database db, int mandantId, BackgroundWorker bw, int anzahlMandanten)
        {
            // Sends arrival, departure and minimum-stay rules for "DRATATRA" and this Mandant in a
            // single request. Each rule is spread over its days, missing values are filled from
            // the local Konditionen, and consecutive days with equal values are merged into one
            // RuleMessage.
            myAccomodation.OtaKonditionenBean ob = new myAccomodation.OtaKonditionenBean(db);
            System.Collections.Generic.List<myAccomodation.OtaKonditionenStruct> listKonditionen = ob.getOtaKonditionen(mandantId, "DRATATRA");

            OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQ objOTA = null;

            if (listKonditionen.Count > 0)
            {
                try
                {
                    // Konditionen aus Kondition zu kond/datum - Abreise hat prio
                    System.Collections.Generic.SortedDictionary<string, myAccomodation.KondReqStruct> result = new System.Collections.Generic.SortedDictionary<string, myAccomodation.KondReqStruct>();
                    Hashtable htWerte = new Hashtable();
                    Hashtable htTransfered = new Hashtable();
                    // ht collects the source ids of the RuleMessage being built and is replaced
                    // for each new message.
                    Hashtable ht = new Hashtable();
                    string key = "";
                    foreach (myAccomodation.OtaKonditionenStruct kstr in listKonditionen)
                    {
                        // VorausFrist entries are marked done without being sent.
                        if (kstr.Bereich.Equals("VorausFrist"))
                        {
                            kstr.Status = myAccomodation.Constants.OTA_STATUS_DONE;
                            ob.save(kstr, kstr.Id);
                            continue;
                        }

                        // Entries that ended before today are marked done and skipped.
                        if (kstr.Bis.CompareTo(System.DateTime.Today) < 0)
                        {
                            kstr.Status = myAccomodation.Constants.OTA_STATUS_DONE;
                            ob.save(kstr, kstr.Id);
                            continue;
                        }

                        // The range is cut to today up to 24 months ahead, so an entry running
                        // from last month to three years ahead is spread over today to today plus
                        // 24 months.
                        if (kstr.Bis.CompareTo(System.DateTime.Today.AddMonths(24)) > 0)
                        {
                            kstr.Bis = System.DateTime.Today.AddMonths(24);
                        }
                        if (kstr.Von.CompareTo(System.DateTime.Today) < 0)
                        {
                            kstr.Von = System.DateTime.Today;
                        }

                        // When the cut leaves Bis before Von, as for an entry starting more than
                        // 24 months ahead, the entry is marked done without being sent.
                        if (kstr.Bis.CompareTo(kstr.Von) < 0)
                        {
                            kstr.Status = myAccomodation.Constants.OTA_STATUS_DONE;
                            ob.save(kstr, kstr.Id);
                            continue;
                        }

                        myAccomodation.KondReqStruct krs = null;
                        // One KondReqStruct per LeistungId, RatePlanCode and day; the
                        // year-month-day part keeps the days of one category and plan in date
                        // order within the sorted dictionary.
                        foreach (DateTime dt in myAccomodation.Util.EachDay(kstr.Von, kstr.Bis))
                        {
                            key = String.Format("{3}|{4}|{0:0000}{1:00}{2:00}", dt.Year, dt.Month, dt.Day, kstr.LeistungId, kstr.RatePlanCode);
                            if (!result.ContainsKey(key))
                            {
                                krs = new myAccomodation.KondReqStruct(dt, kstr.LeistungId, kstr.RatePlanCode, kstr.ExtId);
                                result.Add(key, krs);
                            }
                            else
                            {
                                krs = result[key];
                            }
                            // htIds remembers every source entry that touched this day, so all of
                            // them can be marked transferred after the request.
                            if (!krs.htIds.ContainsKey(kstr.Id))
                            {
                                krs.htIds.Add(kstr.Id, kstr.Id);
                            }

                            // For one day and area, a later entry in listKonditionen overwrites
                            // the value of an earlier one.
                            if (kstr.Bereich.Equals("Abreise"))
                            {
                                krs.abreiseWert = kstr.Wert;
                            }
                            else if (kstr.Bereich.Equals("Anreise"))
                            {
                                krs.anreiseWert = kstr.Wert;
                            }
                            else if (kstr.Bereich.Equals("Mintage"))
                            {
                                krs.mintageWert = kstr.Wert;
                            }
                        }
                    }

                    myAccomodation.KonditionenBean kb = new myAccomodation.KonditionenBean(db);

                    foreach (System.Collections.Generic.KeyValuePair<string, myAccomodation.KondReqStruct> kvp in result)
                    {
                        myAccomodation.KondReqStruct krs = kvp.Value;
                        // Values still -1 are filled from the first matching local Kondition for
                        // that category and day; when none exists the value stays -1.
                        if (krs.anreiseWert == -1)
                        {
                            System.Collections.Generic.List<myAccomodation.KonditionenStruct> k = kb.getKonditionen(krs.leistungid, "Anreise", krs.datum, krs.datum, "");
                            if (k != null && k.Count > 0)
                            {
                                krs.anreiseWert = k[0].Wert;
                            }
                        }
                        if (krs.abreiseWert == -1)
                        {
                            System.Collections.Generic.List<myAccomodation.KonditionenStruct> k = kb.getKonditionen(krs.leistungid, "Abreise", krs.datum, krs.datum, "");
                            if (k != null && k.Count > 0)
                            {
                                krs.abreiseWert = k[0].Wert;
                            }
                        }
                        if (krs.mintageWert == -1)
                        {
                            System.Collections.Generic.List<myAccomodation.KonditionenStruct> k = kb.getKonditionen(krs.leistungid, "Mintage", krs.datum, krs.datum, "");
                            if (k != null && k.Count > 0)
                            {
                                krs.mintageWert = k[0].Wert;
                            }
                        }
                    }

                    String thisKey = "";
                    string lastKey = "";
                    // rm and listIdsFromArrival grow in step: entry n of one holds the ids behind
                    // RuleMessage n of the other.
                    System.Collections.Generic.List<OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage> rm =
                        new System.Collections.Generic.List<OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage>();

                    System.Collections.Generic.List<Hashtable> listIdsFromArrival = new System.Collections.Generic.List<Hashtable>();

                    OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage brm = null;
                    foreach (System.Collections.Generic.KeyValuePair<string, myAccomodation.KondReqStruct> kvp in result)
                    {
                        myAccomodation.KondReqStruct krs = kvp.Value;
                        // thisKey holds the values that must match for days to share one RuleMessage.
                        // A change in any of them closes the open message and starts a new one.
                        thisKey = String.Format("{0}|{1}|{2}|{3}|{4}", krs.leistungid, krs.rateplancode, krs.anreiseWert, krs.abreiseWert, krs.mintageWert);

                        // A new message starts on the first day and whenever category, plan or any
                        // of the three values changes.
                        if (lastKey.Length == 0 || !thisKey.Equals(lastKey))
                        {
                            // The finished message and its ids are stored before the next message
                            // starts.
                            if (lastKey.Length > 0)
                            {
                                rm.Add(brm);
                                listIdsFromArrival.Add(ht);
                            }
                            ht = new Hashtable();
                            lastKey = String.Format("{0}|{1}|{2}|{3}|{4}", krs.leistungid, krs.rateplancode, krs.anreiseWert, krs.abreiseWert, krs.mintageWert);
                            brm = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage();
                            brm.StatusApplicationControl = new OTA_HotelBookingRuleNotifRQ.StatusApplicationControlType();
                            brm.StatusApplicationControl.InvCode = krs.extId;
                            brm.StatusApplicationControl.RatePlanCode = krs.rateplancode;
                            // A new message covers just this day; following days extend End.
                            brm.StatusApplicationControl.Start = String.Format("{0:0000}-{1:00}-{2:00}", krs.datum.Year, krs.datum.Month, krs.datum.Day);
                            brm.StatusApplicationControl.End = String.Format("{0:0000}-{1:00}-{2:00}", krs.datum.Year, krs.datum.Month, krs.datum.Day);
                            brm.BookingRules = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule[1];
                            brm.BookingRules[0] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();
                            brm.BookingRules[0].CancelPenalties = new OTA_HotelBookingRuleNotifRQ.CancelPenaltyType[1];
                            brm.BookingRules[0].CancelPenalties[0] = new OTA_HotelBookingRuleNotifRQ.CancelPenaltyType();
                            // Every message carries one CancelPenalty with PolicyCode "-1".
                            brm.BookingRules[0].CancelPenalties[0].PolicyCode = "-1";

                            brm.BookingRules[0].RestrictionStatus = new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();
                            // Arrival and departure values map to a restriction: both 1 give
                            // Master Open, both 0 Master Close, only arrival 1 Arrival Open, only
                            // departure 1 Departure Open. Any other pair, such as arrival 0 with
                            // departure -1, sets no Restriction. These forms are rewritten into
                            // DOW_Restrictions after serializing.
                            if (krs.anreiseWert == 1 && krs.abreiseWert == 1)
                            {
                                brm.BookingRules[0].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Master;
                                brm.BookingRules[0].RestrictionStatus.RestrictionSpecified = true;
                                brm.BookingRules[0].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Open;
                                brm.BookingRules[0].RestrictionStatus.StatusSpecified = true;
                            }
                            else if (krs.anreiseWert == 0 && krs.abreiseWert == 0)
                            {
                                brm.BookingRules[0].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Master;
                                brm.BookingRules[0].RestrictionStatus.RestrictionSpecified = true;
                                brm.BookingRules[0].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Close;
                                brm.BookingRules[0].RestrictionStatus.StatusSpecified = true;
                            }
                            else if (krs.anreiseWert == 1)
                            {
                                brm.BookingRules[0].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Arrival;
                                brm.BookingRules[0].RestrictionStatus.RestrictionSpecified = true;
                                brm.BookingRules[0].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Open;
                                brm.BookingRules[0].RestrictionStatus.StatusSpecified = true;
                            }
                            else if (krs.abreiseWert == 1)
                            {
                                brm.BookingRules[0].RestrictionStatus.Restriction = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Departure;
                                brm.BookingRules[0].RestrictionStatus.RestrictionSpecified = true;
                                brm.BookingRules[0].RestrictionStatus.Status = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Open;
                                brm.BookingRules[0].RestrictionStatus.StatusSpecified = true;
                            }

                            brm.BookingRules[0].LengthsOfStay = new OTA_HotelBookingRuleNotifRQ.LengthsOfStayTypeLengthOfStay[1];
                            brm.BookingRules[0].LengthsOfStay[0] = new OTA_HotelBookingRuleNotifRQ.LengthsOfStayTypeLengthOfStay();
                            // The minimum stay goes out in days; a value still -1 is sent as "-1".
                            brm.BookingRules[0].LengthsOfStay[0].Time = String.Format("{0}", krs.mintageWert);
                            brm.BookingRules[0].LengthsOfStay[0].TimeUnit = OTA_HotelBookingRuleNotifRQ.TimeUnitType.Day;
                            brm.BookingRules[0].LengthsOfStay[0].TimeUnitSpecified = true;
                            brm.BookingRules[0].LengthsOfStay[0].MinMaxMessageType = OTA_HotelBookingRuleNotifRQ.LengthsOfStayTypeLengthOfStayMinMaxMessageType.SetMinLOS;
                            brm.BookingRules[0].LengthsOfStay[0].MinMaxMessageTypeSpecified = true;

                            foreach (DictionaryEntry de in krs.htIds)
                            {
                                if (!ht.ContainsKey(de.Value))
                                {
                                    ht.Add(de.Value, de.Value);
                                }
                            }

                            continue;
                        }
                        // A day right after End with the same key extends the message, so an End
                        // on the 3rd followed by the 4th moves End to the 4th.
                        if (System.DateTime.Parse(brm.StatusApplicationControl.End).AddDays(1).Equals(krs.datum))
                        {
                            brm.StatusApplicationControl.End = String.Format("{0:0000}-{1:00}-{2:00}", krs.datum.Year, krs.datum.Month, krs.datum.Day);
                            foreach (DictionaryEntry de in krs.htIds)
                            {
                                if (!ht.ContainsKey(de.Value))
                                {
                                    ht.Add(de.Value, de.Value);
                                }
                            }

                            continue;
                        }

                        // A day already inside the message's range only adds its ids.
                        if (System.DateTime.Parse(brm.StatusApplicationControl.Start).CompareTo(krs.datum) <= 0)
                        {
                            if (System.DateTime.Parse(brm.StatusApplicationControl.End).CompareTo(krs.datum) >= 0)
                            {
                                foreach (DictionaryEntry de in krs.htIds)
                                {
                                    if (!ht.ContainsKey(de.Value))
                                    {
                                        ht.Add(de.Value, de.Value);
                                    }
                                }
                            }
                        }
                    }
                    // The last open message is added after the loop.
                    if (brm != null)
                    {
                        rm.Add(brm);
                    }
                    // ht is never null here; when no day was collected, rm stays empty while one
                    // empty id table is added, and the request goes out with no RuleMessage.
                    if (ht != null)
                    {
                        listIdsFromArrival.Add(ht);
                    }

                    objOTA = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQ();
                    objOTA.Target = OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQTarget.Production;
                    objOTA.TimeStamp = DateTime.Now;
                    objOTA.TimeStampSpecified = true;
                    objOTA.Version = 1.000M;
                    objOTA.POS = new OTA_HotelBookingRuleNotifRQ.SourceType[1];
                    objOTA.POS[0] = new OTA_HotelBookingRuleNotifRQ.SourceType();
                    objOTA.POS[0].AgentSine = this.Login.AgentSine;
                    objOTA.POS[0].AgentDutyCode = this.Login.AgentDutyCode;
                    objOTA.POS[0].HotelCode = this.Login.HotelCode;
                    objOTA.POS[0].RequestorID = new OTA_HotelBookingRuleNotifRQ.SourceTypeRequestorID();
                    objOTA.POS[0].RequestorID.ID_Context = this.Login.RequestorID;
                    objOTA.POS[0].RequestorID.Name = this.Login.RequestorName;
                    objOTA.POS[0].RequestorID.MessagePassword = this.Login.RequestorPassword;
                    objOTA.RuleMessages = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessages();
                    objOTA.RuleMessages.RuleMessage = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage[rm.Count];
                    objOTA.RuleMessages.HotelCode = this.Login.HotelCode;
                    objOTA.RuleMessages.HotelName = "";
                    // Ids are gathered from all messages; an id that fed several messages appears
                    // once for each of them.
                    System.Collections.Generic.List<int> listIdsTransfered = new System.Collections.Generic.List<int>();
                    for (int i = 0; i < rm.Count; i++)
                    {
                        objOTA.RuleMessages.RuleMessage[i] = rm[i];
                        ht = listIdsFromArrival[i];
                        foreach (DictionaryEntry de in ht)
                        {
                            listIdsTransfered.Add((int)de.Value);
                        }
                    }

                    // Request senden //////////////////////////////////////////////////////////
                    XmlSerializer xs1 = new XmlSerializer(objOTA.GetType());
                    StringWriter m_writer1 = new StringWriter();
                    xs1.Serialize(m_writer1, objOTA);
                    string sXMLOut = m_writer1.ToString();
                    // Removes the empty HotelName attribute written for the empty string.
                    sXMLOut = sXMLOut.Replace("HotelName=\"\"", "");
                    // The serializer writes the enum name SetMinLOS; the message text uses MinLOS.
                    sXMLOut = sXMLOut.Replace("SetMinLOS", "MinLOS");
                    // Each restriction form is replaced by DOW_Restrictions with Closed flags:
                    // Master Open opens both, Master Close closes both, Arrival Open closes
                    // departure only, Departure Open closes arrival only. The match needs the
                    // exact self-closing element text that XmlSerializer writes.
                    sXMLOut = sXMLOut.Replace("<RestrictionStatus Restriction=\"Master\" Status=\"Open\" />", "<DOW_Restrictions><ArrivalDaysOfWeek Closed=\"false\"/><DepartureDaysOfWeek Closed=\"false\"/></DOW_Restrictions>");
                    sXMLOut = sXMLOut.Replace("<RestrictionStatus Restriction=\"Master\" Status=\"Close\" />", "<DOW_Restrictions><ArrivalDaysOfWeek Closed=\"true\"/><DepartureDaysOfWeek Closed=\"true\"/></DOW_Restrictions>");
                    sXMLOut = sXMLOut.Replace("<RestrictionStatus Restriction=\"Arrival\" Status=\"Open\" />", "<DOW_Restrictions><ArrivalDaysOfWeek Closed=\"false\"/><DepartureDaysOfWeek Closed=\"true\"/></DOW_Restrictions>");
                    sXMLOut = sXMLOut.Replace("<RestrictionStatus Restriction=\"Departure\" Status=\"Open\" />", "<DOW_Restrictions><ArrivalDaysOfWeek Closed=\"true\"/><DepartureDaysOfWeek Closed=\"false\"/></DOW_Restrictions>");
                    // Only on success are the collected ids marked transferred; on failure they
                    // stay pending for the next run.
                    if (!this.doRequest(sXMLOut, DRATATRA_URL_DATA, false).Erroneous)
                    {
                        ob.setTransferedIds(listIdsTransfered);
                    }

                    // Integer division over the number of Konditionen, so 2 Mandanten and 30
                    // entries give 100 / 2 / 30 = 1; it is reported once for the whole request.
                    int percentage = 100 / anzahlMandanten / listKonditionen.Count;
                    if (percentage == 0)
                    {
                        percentage = 1;
                    }
                    bw.ReportProgress(percentage);
                }
                catch (InvalidOperationException ioe)
                {
                    // Any failure is shown in a message box; entries marked done before it stay
                    // done, and the others stay pending.
                    System.Windows.Forms.MessageBox.Show(ioe.ToString());
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
            }
        }
    }
}
