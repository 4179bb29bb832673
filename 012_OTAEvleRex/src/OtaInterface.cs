/*
 * Talks to a remote OTA hotel service through a proxy object, one OTA message per operation.
 * listKategorien reads room categories; the transfer methods push rates, booking rules and
 * availability; getBuchungen pulls reservations and acknowledges them through confirmBuchungen.
 * Every request starts the same way: fetch the server time, hash UserId plus that time with
 * getHash, fill one POS requestor block from the stored OtaLoginStruct, serialize the request with
 * XmlSerializer and pass the XML string to the proxy. Beans built on a database handle supply the
 * data and record what the service acknowledged, and progress goes to a BackgroundWorker.
 */
using myAccomodation;
using OTAEvleRex.otaclient;
using OTA_HotelBookingRuleNotifRQ;
using OTA_HotelDescriptiveInfoRQ;
using OTA_HotelDescriptiveInfoRS;
using OTA_HotelInvCountNotifRQ;
using OTA_HotelRatePlanNotifRQ;
using OTA_HotelRatePlanNotifRS;
using OTA_HotelResNotifRS;
using OTA_ReadRQ;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace OTAEvleRex
{
    /// <summary>
    /// The instance holds only the login. Each method builds its own proxy and request, so no call
    /// depends on an earlier one, except that getBuchungen calls confirmBuchungen with the IDs it
    /// has just stored.
    /// </summary>
    public class OtaInterface
    {
        /// <summary>
        /// Source of the requester identity and the hotel code for every message; it is read anew
        /// whenever a request's POS block is filled.
        /// </summary>
        private OtaLoginStruct login;

        /// <summary>
        /// A plain get and set with no check, so a new login affects only requests built after the
        /// assignment.
        /// </summary>
        public OtaLoginStruct Login {
            get { return login; }
            set { login = value; }
        }

        /// <summary>
        /// Nothing is validated here; a null login surfaces only when a request method reads its
        /// fields.
        /// </summary>
        public OtaInterface(OtaLoginStruct l)
        {
            Login = l;
        }

        /// <summary>
        /// Returns the Base64 form of the SHA-1 digest of sid, with sid turned into bytes by
        /// Encoding.Default, so bytes for non-ASCII characters depend on that default. The digest
        /// is always 20 bytes, so the result is always 28 characters ending in one '='. Every
        /// caller passes Login.UserId followed directly by the server time string.
        /// </summary>
        private String getHash(String sid)
        {
            SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider();
            byte[] sidb = System.Text.Encoding.Default.GetBytes(sid);
            return Convert.ToBase64String(sha.ComputeHash(sidb));
        }

        /// <summary>
        /// Asks the service for the hotel's descriptive info, limited to guest rooms, and turns
        /// each returned room into an OtaLeistungenStruct. It returns the list built so far, which
        /// is empty when the call or the response parse fails before any room is added.
        /// </summary>
        public List<OtaLeistungenStruct> listKategorien()
        {
            List<OtaLeistungenStruct> l = new List<OtaLeistungenStruct>();
            try
            {
                // A fresh proxy for this call only; nothing from it is kept after the method
                // returns.
                EvlerexDmsOTA proxy = new EvlerexDmsOTA();
                OTA_HotelDescriptiveInfoRQ.OTA_HotelDescriptiveInfoRQ rq =
                    new OTA_HotelDescriptiveInfoRQ.OTA_HotelDescriptiveInfoRQ();
                rq.Target = OTA_HotelDescriptiveInfoRQ.OTA_HotelDescriptiveInfoRQTarget.Production;
                rq.TargetSpecified = true;

                // The server time is fetched first because it feeds both the TimeStamp and the
                // password hash, so the two always describe the same instant. DateTime.Parse reads
                // it with the current culture, and an unparsable value throws a FormatException
                // that the catch at the end of this method does not handle.
                String zeit = proxy.getServerTime();

                rq.TimeStamp = DateTime.Parse(zeit);
                rq.TimeStampSpecified = true;
                rq.Version = (1);
                // UserId and the time are joined with no separator, so the hash covers exactly the
                // two strings end to end. The same pattern repeats in every method below.
                String passwd = getHash(Login.UserId + zeit);
                
                // A single POS entry identifies the requester: Hausname, Kennung, HausId as text,
                // the fresh password and booking channel type "4". Each message family rebuilds
                // this block with its own SourceType classes.
                rq.POS = new OTA_HotelDescriptiveInfoRQ.SourceType[1];
                rq.POS[0] = new OTA_HotelDescriptiveInfoRQ.SourceType();
                rq.POS[0].RequestorID = new OTA_HotelDescriptiveInfoRQ.SourceTypeRequestorID();
                rq.POS[0].RequestorID.CompanyName = new OTA_HotelDescriptiveInfoRQ.CompanyNameType();
                rq.POS[0].RequestorID.CompanyName.CompanyShortName = Login.Hausname;
                rq.POS[0].RequestorID.Instance = Login.Kennung;
                rq.POS[0].RequestorID.ID_Context = Login.HausId.ToString();
                rq.POS[0].RequestorID.MessagePassword = passwd;
                rq.POS[0].BookingChannel = new OTA_HotelDescriptiveInfoRQ.SourceTypeBookingChannel();
                rq.POS[0].BookingChannel.Type = "4";

                // Requests info for exactly one hotel, the one whose HotelCode is HausId.
                rq.HotelDescriptiveInfos = new OTA_HotelDescriptiveInfoRQ.OTA_HotelDescriptiveInfoRQHotelDescriptiveInfos();

                rq.HotelDescriptiveInfos.HotelDescriptiveInfo = new OTA_HotelDescriptiveInfoRQ.OTA_HotelDescriptiveInfoRQHotelDescriptiveInfosHotelDescriptiveInfo[1];
                rq.HotelDescriptiveInfos.HotelDescriptiveInfo[0] = new OTA_HotelDescriptiveInfoRQ.OTA_HotelDescriptiveInfoRQHotelDescriptiveInfosHotelDescriptiveInfo();
                rq.HotelDescriptiveInfos.HotelDescriptiveInfo[0].HotelCode = Login.HausId.ToString();
                rq.HotelDescriptiveInfos.HotelDescriptiveInfo[0].HotelName = Login.Hausname;
                rq.HotelDescriptiveInfos.HotelDescriptiveInfo[0].FacilityInfo = new OTA_HotelDescriptiveInfoRQ.HotelDescriptiveInfoRequestTypeFacilityInfo();
                // XmlSerializer writes an optional value-type member only when its matching
                // Specified flag is true. Without the flag on the next line, SendGuestRooms would
                // be left out of the XML; the same pairing recurs for TimeStamp, Target and the
                // other optional values below.
                rq.HotelDescriptiveInfos.HotelDescriptiveInfo[0].FacilityInfo.SendGuestRooms = true;
                rq.HotelDescriptiveInfos.HotelDescriptiveInfo[0].FacilityInfo.SendGuestRoomsSpecified = true;

                // StringWriter reports UTF-16 as its encoding, so the XML declaration in the
                // request string names utf-16. The proxy receives the string itself, not bytes.
                StringWriter stw = new StringWriter();
                XmlSerializer br1 = new XmlSerializer(rq.GetType());
                br1.Serialize(stw, rq);
                String request = stw.ToString();

                // The reply arrives as XML text and is deserialized into the response classes.
                // Deserialize reports malformed or mismatched XML as InvalidOperationException,
                // which the outer catch shows in a MessageBox before the empty list is returned.
                String result = proxy.getHotelDescriptiveInfosAsStringOTA(request);

                OTA_HotelDescriptiveInfoRS.OTA_HotelDescriptiveInfoRS rs = new OTA_HotelDescriptiveInfoRS.OTA_HotelDescriptiveInfoRS();
                TextReader reader = new StringReader(result);
                XmlSerializer deserializer = new XmlSerializer(rs.GetType());
                rs = (OTA_HotelDescriptiveInfoRS.OTA_HotelDescriptiveInfoRS)deserializer.Deserialize(reader);

                // This catch swallows every exception from reading the response. An empty Items
                // array, a first item of another type, or a content without GuestRooms all end
                // parsing, and rooms already added stay in l.
                try
                {
                    // Only the first item is read. It must be the HotelDescriptiveContents
                    // element, or the cast throws InvalidCastException into the catch above.
                    object item = rs.Items[0];
                    OTA_HotelDescriptiveInfoRS.OTA_HotelDescriptiveInfoRSHotelDescriptiveContents o = (OTA_HotelDescriptiveInfoRS.OTA_HotelDescriptiveInfoRSHotelDescriptiveContents)item;
                    foreach (OTA_HotelDescriptiveInfoRS.OTA_HotelDescriptiveInfoRSHotelDescriptiveContentsHotelDescriptiveContent odic in o.HotelDescriptiveContent)
                    {
                        foreach (OTA_HotelDescriptiveInfoRS.FacilityInfoTypeGuestRoomsGuestRoom gr in odic.FacilityInfo.GuestRooms.GuestRoom)
                        {
                            // A FormatException from a non-numeric ID or Quantity drops only this
                            // room. int.Parse on a null string throws ArgumentNullException
                            // instead, which reaches the outer catch and stops the remaining rooms
                            // too.
                            try
                            {
                                OtaLeistungenStruct sls = new OtaLeistungenStruct();
                                sls.Bezeichnung = gr.DescriptiveText;
                                // int.Parse accepts surrounding whitespace and a sign, so an ID of
                                // " 12" gives KatId 12.
                                sls.KatId = int.Parse(gr.ID);
                                sls.TypName = gr.RoomTypeName;
                                OTA_HotelDescriptiveInfoRS.FacilityInfoTypeGuestRoomsGuestRoomTypeRoom[] tr = gr.TypeRoom;
                                // Only the first TypeRoom counts. A room without any is still
                                // listed, with Anzahl, TypCode and TypeCodeId left at their
                                // initial values.
                                if (tr != null && tr.Length > 0)
                                {
                                    sls.Anzahl = int.Parse(tr[0].Quantity);
                                    sls.TypCode = tr[0].RoomTypeCode;
                                    try
                                    {
                                        // A non-numeric RoomType leaves TypeCodeId unset but keeps
                                        // the room, because this catch handles the FormatException
                                        // before the per-room catch sees it.
                                        sls.TypeCodeId = int.Parse(tr[0].RoomType);
                                    }
                                    catch (FormatException) { }
                                }
                                l.Add(sls);
                            }
                            catch (FormatException) { }
                        }
                    }
                }
                catch (Exception) { }
            }
            catch (InvalidOperationException ioe)
            {
                MessageBox.Show(ioe.ToString());
            }
            return l;
        }

        /// <summary>
        /// Sends every price row the bean returns for this mandantId in one
        /// OTA_HotelRatePlanNotifRQ, one RatePlan per row. The rows are marked transferred when the
        /// reply's first item is a success. With no rows, nothing is sent and no progress is
        /// reported.
        /// </summary>
        public void transferPreise(database db, int mandantId, BackgroundWorker bw, int anzahlMandanten)
        {
            OtaPreiseBean opb = new OtaPreiseBean(db);
            List<OtaPreiseStruct> preise = opb.getOtaPreise(mandantId, "Evlerex");
            if (preise.Count > 0)
            {
                try
                {
                    EvlerexDmsOTA proxy = null;
                    proxy = new EvlerexDmsOTA();
                    OTA_HotelRatePlanNotifRQ.OTA_HotelRatePlanNotifRQ rq = new OTA_HotelRatePlanNotifRQ.OTA_HotelRatePlanNotifRQ();
                    rq.Target = OTA_HotelRatePlanNotifRQ.OTA_HotelRatePlanNotifRQTarget.Production;
                    rq.TargetSpecified = true;

                    String zeit = proxy.getServerTime();

                    rq.TimeStamp = DateTime.Parse(zeit);
                    rq.TimeStampSpecified = true;
                    rq.Version = (1);
                    String passwd = getHash(Login.UserId + zeit);

                    rq.POS = new OTA_HotelRatePlanNotifRQ.SourceType[1];
                    rq.POS[0] = new OTA_HotelRatePlanNotifRQ.SourceType();
                    rq.POS[0].RequestorID = new OTA_HotelRatePlanNotifRQ.SourceTypeRequestorID();
                    rq.POS[0].RequestorID.CompanyName = new OTA_HotelRatePlanNotifRQ.CompanyNameType();
                    rq.POS[0].RequestorID.CompanyName.CompanyShortName = Login.Hausname;
                    rq.POS[0].RequestorID.Instance = Login.Kennung;
                    rq.POS[0].RequestorID.ID_Context = Login.HausId.ToString();
                    rq.POS[0].RequestorID.MessagePassword = passwd;
                    rq.POS[0].BookingChannel = new OTA_HotelRatePlanNotifRQ.SourceTypeBookingChannel();
                    rq.POS[0].BookingChannel.Type = "4";

                    rq.RatePlans = new OTA_HotelRatePlanNotifRQ.OTA_HotelRatePlanNotifRQRatePlans();

                    // The RatePlan array is sized to the row count; i advances only after a row's
                    // InvCode has been set.
                    rq.RatePlans.RatePlan = new OTA_HotelRatePlanNotifRQ.HotelRatePlanType[preise.Count];
                    int i = 0;
                    foreach (OtaPreiseStruct pr in preise)
                    {
                        rq.RatePlans.RatePlan[i] = new OTA_HotelRatePlanNotifRQ.HotelRatePlanType();
                        rq.RatePlans.RatePlan[i].Rates = new OTA_HotelRatePlanNotifRQ.HotelRatePlanTypeRate[1];
                        rq.RatePlans.RatePlan[i].Rates[0] = new OTA_HotelRatePlanNotifRQ.HotelRatePlanTypeRate();
                        // Dates go out as year-month-day without zero padding, so month 3 and day
                        // 5 end in "-3-5". Inventory messages use the same format.
                        rq.RatePlans.RatePlan[i].Rates[0].Start = string.Format("{0}-{1}-{2}", pr.Von.Year, pr.Von.Month, pr.Von.Day);
                        rq.RatePlans.RatePlan[i].Rates[0].End = string.Format("{0}-{1}-{2}", pr.Bis.Year, pr.Bis.Month, pr.Bis.Day);
                        // A range whose Start and End strings match is widened by one day, so no
                        // rate goes out with equal Start and End. The assignment to pr.Bis
                        // compiles inside foreach only because OtaPreiseStruct is a class, so the
                        // widened Bis also stays in the preise list later handed to setTransfered.
                        if (rq.RatePlans.RatePlan[i].Rates[0].Start.Equals(rq.RatePlans.RatePlan[i].Rates[0].End))
                        {
                            pr.Bis = pr.Bis.AddDays(1);
                            rq.RatePlans.RatePlan[i].Rates[0].End = string.Format("{0}-{1}-{2}", pr.Bis.Year, pr.Bis.Month, pr.Bis.Day);
                        }

                        rq.RatePlans.RatePlan[i].Rates[0].BaseByGuestAmts = new OTA_HotelRatePlanNotifRQ.RateUploadTypeBaseByGuestAmt[1];
                        rq.RatePlans.RatePlan[i].Rates[0].BaseByGuestAmts[0] = new OTA_HotelRatePlanNotifRQ.RateUploadTypeBaseByGuestAmt();
                        // When both age bounds are 0, code "10" is sent with no age limits; any
                        // other pair sends code "8" with an age range. getBuchungen counts these
                        // same two codes back into adults and children.
                        if (pr.AlterVon == 0 && pr.AlterBis == 0)
                        {
                            rq.RatePlans.RatePlan[i].Rates[0].BaseByGuestAmts[0].AgeQualifyingCode = "10";
                        }
                        else
                        {
                            rq.RatePlans.RatePlan[i].Rates[0].BaseByGuestAmts[0].AgeQualifyingCode = "8";
                            rq.RatePlans.RatePlan[i].Rates[0].BaseByGuestAmts[0].MinAge = string.Format("{0}", pr.AlterVon);
                            // MaxAge is AlterBis plus one: AlterVon 6 and AlterBis 11 send MinAge
                            // "6" and MaxAge "12".
                            rq.RatePlans.RatePlan[i].Rates[0].BaseByGuestAmts[0].MaxAge = string.Format("{0}", (pr.AlterBis + 1));
                        }

                        rq.RatePlans.RatePlan[i].Rates[0].BaseByGuestAmts[0].NumberOfGuests = string.Format("{0}", pr.AnzPers);
                        // Every row is sent with DecimalPlaces "0" and the currency fixed to EUR.
                        rq.RatePlans.RatePlan[i].Rates[0].BaseByGuestAmts[0].DecimalPlaces = "0";
                        rq.RatePlans.RatePlan[i].Rates[0].BaseByGuestAmts[0].CurrencyCode = "EUR";

                        // Preis is formatted and parsed with the invariant culture on both sides,
                        // so the current culture's decimal comma never enters the parse: 79.5
                        // becomes "79.5" and then 79.5m.
                        rq.RatePlans.RatePlan[i].Rates[0].BaseByGuestAmts[0].AmountAfterTax = decimal.Parse(string.Format(CultureInfo.InvariantCulture, "{0}", pr.Preis), CultureInfo.InvariantCulture);
                        rq.RatePlans.RatePlan[i].Rates[0].BaseByGuestAmts[0].AmountAfterTaxSpecified = true;

                        rq.RatePlans.RatePlan[i].SellableProducts = new OTA_HotelRatePlanNotifRQ.SellableProductsTypeSellableProduct[1];
                        rq.RatePlans.RatePlan[i].SellableProducts[0] = new OTA_HotelRatePlanNotifRQ.SellableProductsTypeSellableProduct();
                        rq.RatePlans.RatePlan[i].SellableProducts[0].InvType = "Room";
                        int l = 0;
                        try
                        {
                            // Parsing and printing normalises the code, so "007" is sent as "7". A
                            // non-numeric ExtId throws FormatException here, leaving InvCode unset
                            // and i unchanged for that row.
                            l = int.Parse(pr.ExtId);
                            rq.RatePlans.RatePlan[i].SellableProducts[0].InvCode = l.ToString();
                            i++;
                        }
                        catch (FormatException) { }
                    }

                    StringWriter stw = new StringWriter();
                    XmlSerializer br1 = new XmlSerializer(rq.GetType());
                    br1.Serialize(stw, rq);
                    String request = stw.ToString();

                    String result = proxy.setRatesAsStringOTA(request);

                    OTA_HotelRatePlanNotifRS.OTA_HotelRatePlanNotifRS rs = new OTA_HotelRatePlanNotifRS.OTA_HotelRatePlanNotifRS();
                    TextReader reader = new StringReader(result);
                    XmlSerializer deserializer = new XmlSerializer(rs.GetType());
                    rs = (OTA_HotelRatePlanNotifRS.OTA_HotelRatePlanNotifRS)deserializer.Deserialize(reader);

                    // Success is judged by the runtime type name of the first reply item. When it
                    // matches, the whole preise list is marked transferred in one call; otherwise
                    // nothing is marked.
                    if (rs.Items.Length > 0 && rs.Items[0].GetType().ToString().Equals("OTA_HotelRatePlanNotifRS.SuccessType"))
                        opb.setTransfered(preise);

                    // Integer division: 2 for anzahlMandanten and 10 rows give 100/2/10 = 5, while
                    // 3 and 50 give 0, which is raised to 1 so some progress is always reported. A
                    // zero anzahlMandanten throws DivideByZeroException, which the catch below
                    // does not handle.
                    int prog = 100 / anzahlMandanten / preise.Count;
                    if (prog == 0)
                        prog = 1;
                    bw.ReportProgress(prog);
                }
                catch (InvalidOperationException ioe)
                {
                    // XmlSerializer failures and ReportProgress on a worker that does not report
                    // progress both raise InvalidOperationException. It is shown to the user; when
                    // it occurs before setTransfered, the prices stay unmarked.
                    MessageBox.Show(ioe.ToString());
                }
            }
        }

        /// <summary>
        /// Unlike prices, booking rules go out as one request per row, each with its own server
        /// time and password, and each row is marked transferred on its own success. Rows whose
        /// range can no longer apply are closed locally without a request.
        /// </summary>
        public void transferKonditionen(database db, int mandantId, BackgroundWorker bw, int anzahlMandanten)
        {
            OtaKonditionenBean opb = new OtaKonditionenBean(db);
            List<OtaKonditionenStruct> konditionen = opb.getOtaKonditionen(mandantId, "Evlerex");
            if (konditionen.Count > 0)
            {
                try
                {
                    EvlerexDmsOTA proxy = null;
                    proxy = new EvlerexDmsOTA();

                    foreach (OtaKonditionenStruct ks in konditionen)
                    {
                        // A range that ended before today is set to OTA_STATUS_DONE, saved and
                        // skipped, with no request and no progress report.
                        if (ks.Bis.CompareTo(DateTime.Today) < 0)
                        {
                            ks.Status = Constants.OTA_STATUS_DONE;
                            opb.save(ks, ks.Id);
                            continue;
                        }
                        // Clipping example: Von ten days ago and Bis five days ahead become today
                        // through five days ahead. A Bis beyond 36 months is cut to exactly 36
                        // months from today.
                        if (ks.Bis.CompareTo(DateTime.Today.AddMonths(36)) > 0)
                            ks.Bis = DateTime.Today.AddMonths(36);
                        if (ks.Von.CompareTo(DateTime.Today) < 0)
                            ks.Von = DateTime.Today;
                        // After the first check Bis is at least today, and raising Von never takes
                        // it past today. So this test fires only when Von already lay after Bis or
                        // after the 36-month cap, and such rows are closed like expired ones.
                        if (ks.Bis.CompareTo(ks.Von) < 0)
                        {
                            ks.Status = Constants.OTA_STATUS_DONE;
                            opb.save(ks, ks.Id);
                            continue;
                        }


                        OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQ rq =
                            new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQ();
                        rq.Target = OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQTarget.Production;

                        // The server time is fetched per row, so each request carries its own
                        // timestamp and a matching password.
                        String zeit = proxy.getServerTime();

                        rq.TimeStamp = DateTime.Parse(zeit);
                        rq.TimeStampSpecified = true;
                        rq.Version = (1);
                        String passwd = getHash(Login.UserId + zeit);

                        rq.POS = new OTA_HotelBookingRuleNotifRQ.SourceType[1];
                        rq.POS[0] = new OTA_HotelBookingRuleNotifRQ.SourceType();
                        rq.POS[0].RequestorID = new OTA_HotelBookingRuleNotifRQ.SourceTypeRequestorID();
                        rq.POS[0].RequestorID.CompanyName = new OTA_HotelBookingRuleNotifRQ.CompanyNameType();
                        rq.POS[0].RequestorID.CompanyName.CompanyShortName = Login.Hausname;
                        rq.POS[0].RequestorID.Instance = Login.Kennung;
                        rq.POS[0].RequestorID.ID_Context = Login.HausId.ToString();
                        rq.POS[0].RequestorID.MessagePassword = passwd;
                        rq.POS[0].BookingChannel = new OTA_HotelBookingRuleNotifRQ.SourceTypeBookingChannel();
                        rq.POS[0].BookingChannel.Type = "4";

                        rq.RuleMessages = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessages();
                        rq.RuleMessages.HotelCode = Login.HausId.ToString();
                        rq.RuleMessages.HotelName = Login.Hausname;

                        rq.RuleMessages.RuleMessage = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage[1];
                        rq.RuleMessages.RuleMessage[0] = new OTA_HotelBookingRuleNotifRQ.OTA_HotelBookingRuleNotifRQRuleMessagesRuleMessage();
                        rq.RuleMessages.RuleMessage[0].StatusApplicationControl = new OTA_HotelBookingRuleNotifRQ.StatusApplicationControlType();
                        // ExtId is passed as stored, without the numeric normalisation that rates
                        // apply.
                        rq.RuleMessages.RuleMessage[0].StatusApplicationControl.InvCode = ks.ExtId;

                        rq.RuleMessages.RuleMessage[0].BookingRules = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule[1];
                        rq.RuleMessages.RuleMessage[0].BookingRules[0] = new OTA_HotelBookingRuleNotifRQ.BookingRulesTypeBookingRule();
                        // Booking-rule dates use ToShortDateString, the current culture's short
                        // date pattern, rather than the year-month-day form used for rates and
                        // inventory. Equal Start and End strings again push End one day later,
                        // which changes ks.Bis itself.
                        rq.RuleMessages.RuleMessage[0].BookingRules[0].Start = ks.Von.ToShortDateString();
                        rq.RuleMessages.RuleMessage[0].BookingRules[0].End = ks.Bis.ToShortDateString();
                        if (rq.RuleMessages.RuleMessage[0].BookingRules[0].Start.Equals(rq.RuleMessages.RuleMessage[0].BookingRules[0].End))
                        {
                            ks.Bis = ks.Bis.AddDays(1);
                            rq.RuleMessages.RuleMessage[0].BookingRules[0].End = ks.Bis.ToShortDateString();
                        }

                        // Bereich picks the rule. "Abreise" or "Anreise" set an open or closed
                        // departure or arrival restriction, "Mintage" sets a minimum length of
                        // stay, and "VorausFrist" sets a minimum advance booking offset. Any other
                        // value sends the range with no rule content, and a null Bereich throws
                        // into the general catch below.
                        if ((ks.Bereich.Equals("Abreise")) || (ks.Bereich.Equals("Anreise")))
                        {
                            rq.RuleMessages.RuleMessage[0].BookingRules[0].RestrictionStatus =
                                new OTA_HotelBookingRuleNotifRQ.RestrictionStatusType();
                            // Only Wert 1 opens; 0 and every other value close.
                            if (ks.Wert == 1)
                            {
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].RestrictionStatus.Status =
                                    OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Open;
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].RestrictionStatus.StatusSpecified =
                                    true;
                            }
                            else
                            {
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].RestrictionStatus.Status =
                                    OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.Close;
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].RestrictionStatus.StatusSpecified =
                                    true;
                            }
                            if (ks.Bereich.Equals("Abreise"))
                            {
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].RestrictionStatus.Restriction =
                                    OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Departure;
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].RestrictionStatus.RestrictionSpecified =
                                    true;
                            }
                            else if (ks.Bereich.Equals("Anreise"))
                            {
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].RestrictionStatus.Restriction =
                                    OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeRestriction.Arrival;
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].RestrictionStatus.RestrictionSpecified =
                                    true;
                            }
                        }
                        else if ((ks.Bereich.Equals("Mintage")) || (ks.Bereich.Equals("VorausFrist")))
                        {
                            // Wert is sent as a SetMinLOS length of stay in days, so Wert 3 sends
                            // Time "3" with TimeUnit Day.
                            if (ks.Bereich.Equals("Mintage"))
                            {
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].LengthsOfStay =
                                    new OTA_HotelBookingRuleNotifRQ.LengthsOfStayTypeLengthOfStay[1];
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].LengthsOfStay[0] =
                                    new OTA_HotelBookingRuleNotifRQ.LengthsOfStayTypeLengthOfStay();
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].LengthsOfStay[0].Time =
                                    string.Format("{0}", ks.Wert);
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].LengthsOfStay[0].TimeUnit =
                                    OTA_HotelBookingRuleNotifRQ.TimeUnitType.Day;
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].LengthsOfStay[0].TimeUnitSpecified =
                                    true;
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].LengthsOfStay[0].MinMaxMessageType =
                                    OTA_HotelBookingRuleNotifRQ.LengthsOfStayTypeLengthOfStayMinMaxMessageType.SetMinLOS;
                                rq.RuleMessages.RuleMessage[0].BookingRules[0].LengthsOfStay[0].MinMaxMessageTypeSpecified =
                                    true;
                            }
                            else if(ks.Bereich.Equals("VorausFrist"))
                            {
                                // The offset is written as an ISO 8601 duration: 0 gives "P0DT0H"
                                // and 5 gives "P5D".
                                if (ks.Wert == 0)
                                {
                                    rq.RuleMessages.RuleMessage[0].BookingRules[0].MinAdvancedBookingOffset = "P0DT0H";
                                }
                                else
                                {
                                    rq.RuleMessages.RuleMessage[0].BookingRules[0].MinAdvancedBookingOffset =
                                        string.Format("P{0}D", ks.Wert);
                                }
                            }
                        }
                        StringWriter stw = new StringWriter();
                        XmlSerializer br1 = new XmlSerializer(rq.GetType());
                        br1.Serialize(stw, rq);
                        String request = stw.ToString();

                        // The reply is not deserialized; any reply text containing "<Success/>"
                        // counts as success. Only this row is marked, wrapped in a one-element
                        // list for setTransfered.
                        if (proxy.setBookingrulesAsStringOTA(request).Contains("<Success/>"))
                        {
                            List<OtaKonditionenStruct> ul = new List<OtaKonditionenStruct>();
                            ul.Add(ks);
                            opb.setTransfered(ul);
                        }

                        // Each sent row reports 100 / anzahlMandanten / konditionen.Count, so 1
                        // and 4 rows give 25 per row. Skipped rows report nothing, so the total
                        // can stay below the full share.
                        int prog = 100 / anzahlMandanten / konditionen.Count;
                        if (prog == 0)
                            prog = 1;
                        bw.ReportProgress(prog);
                    }
                }
                catch (InvalidOperationException ioe)
                {
                    // Any exception ends the rest of the loop, and rows handled earlier keep their
                    // saved or transferred state. The InvalidOperationException catch has to come
                    // first, because C# rejects a catch of a derived type placed after a catch of
                    // Exception.
                    MessageBox.Show(ioe.ToString());
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }

        /// <summary>
        /// Sends each pending occupancy row of this mandantId through doTransfer, then records the
        /// row's current Belegung as transferred when the outcome allows it.
        /// </summary>
        public void transferBelegungen(database db, int mandantid, BackgroundWorker bw, int anzahlMandanten)
        {
            OtaBelegungBean obb = new OtaBelegungBean(db);
            List<OtaBelegungStruct> belegungen = obb.getBelegungen2TransferOnMandant(mandantid, "Evlerex");
            foreach (OtaBelegungStruct obs in belegungen)
            {
                // A month counts as sent when the channel confirmed it or when doTransfer got no answer
                // (nothing to send, or the request threw InvalidOperationException).
                String sResult = doTransfer(obs, bw, anzahlMandanten, belegungen.Count, db);
                // obs.Belegung is handed to the bean as the transferred occupancy for row obs.Id.
                // getMeldungen switches to sending only changed days whenever BelegungTransfered
                // is non-empty.
                if (sResult.Length == 0 || sResult.Contains("<Success/>"))
                    obb.saveTransfered(obs.Id, obs.Belegung);
            }
        }

        /// <summary>
        /// Turns a month's occupancy string into date ranges, each carrying one count. Each
        /// character is one day, counted from the first of obs.Monat in obs.Jahr, and is decoded to
        /// a number through the table from Util.prepareDecodingBelegungBytes. Von is the first
        /// covered day and Bis the day after the last one.
        /// </summary>
        public List<OtaBelegungMeldung> getMeldungen(OtaBelegungStruct obs)
        {
            List<OtaBelegungMeldung> l = new List<OtaBelegungMeldung>();
            OtaBelegungMeldung obm = null;
            // Jahr and Monat must form a valid date, or the DateTime constructor throws
            // ArgumentOutOfRangeException.
            DateTime tag = new DateTime(obs.Jahr, obs.Monat, 1);
            // Starting at -1 makes the first decoded day open a range, as long as no character
            // decodes to -1.
            int aktAnzahl = -1;
            // The table maps one-character strings to boxed ints. A character missing from it
            // makes the (int) cast unbox null, which throws NullReferenceException.
            Hashtable bcc = Util.prepareDecodingBelegungBytes();
            // An empty BelegungTransfered means nothing was sent before, so the whole month is
            // sent. A null value throws NullReferenceException at Equals.
            if (obs.BelegungTransfered.Equals(""))
            {
                for (int i = 0; i < obs.Belegung.Count(); i++)
                {
                    // This branch run-length encodes consecutive equal counts. Decoded counts 2,
                    // 2, 3 on the first three days give a range from day 1 to day 3 with count 2
                    // and a range from day 3 to day 4 with count 3. Count() enumerates the
                    // characters, so it equals Length, and an empty Belegung yields an empty list.
                    int anz = (int)bcc[obs.Belegung.Substring(i, 1)];
                    if (aktAnzahl != anz)
                    {
                        if (obm != null)
                            l.Add(obm);
                        obm = new OtaBelegungMeldung();
                        obm.Von = tag.AddDays(i);
                        obm.Bis = tag.AddDays(i + 1);
                        obm.Anzahl = anz;
                        aktAnzahl = anz;
                    }
                    else
                        obm.Bis = tag.AddDays(i + 1);
                }
                if (obm != null)
                    l.Add(obm);
            }
            else
            {
                // In diff mode newBelegung keeps the new character on days whose decoded count
                // changed and "x" on unchanged days. Decoded values are compared, so two different
                // characters with the same count are treated as unchanged. BelegungTransfered must
                // be at least as long as Belegung, or Substring throws
                // ArgumentOutOfRangeException.
                string newBelegung = "";
                bool isEqual = true;
                for (int j = 0; j < obs.Belegung.Count(); j++)
                {
                    int k = (int)bcc[obs.Belegung.Substring(j, 1)];
                    int l2 = (int)bcc[obs.BelegungTransfered.Substring(j, 1)];
                    if (k == l2)
                    {
                        newBelegung = newBelegung + "x";
                    }
                    else
                    {
                        newBelegung = newBelegung + obs.Belegung.Substring(j, 1);
                        isEqual = false;
                    }
                }
                // With no changed day the list stays empty, so doTransfer sends nothing and
                // returns an empty string.
                if (isEqual)
                {
                    return l;
                }
                // Unchanged days break runs: old counts 1, 1, 1, 1 and new counts 1, 2, 2, 1 give
                // a single range from day 2 to day 4 with count 2.
                for (int m = 0; m < newBelegung.Length; m++)
                {
                    if (!newBelegung.Substring(m, 1).Equals("x"))
                    {
                        int anzNeu = (int)bcc[newBelegung.Substring(m, 1)];
                        if (aktAnzahl != anzNeu)
                        {
                            if (obm != null)
                            {
                                l.Add(obm);
                            }
                            obm = new OtaBelegungMeldung();
                            obm.Von = tag.AddDays(m);
                            obm.Bis = tag.AddDays(m + 1);
                            obm.Anzahl = anzNeu;
                            aktAnzahl = anzNeu;
                        }
                        else
                        {
                            obm.Bis = tag.AddDays(m + 1);
                        }
                    }
                    else
                    {
                        // Closing the open range and resetting aktAnzahl to -1 keeps changed days
                        // on either side of an unchanged day apart. Changes to 3 on days 2 and 4
                        // give two ranges, never one spanning day 3.
                        if (obm != null)
                        {
                            l.Add(obm);
                        }
                        obm = null;
                        aktAnzahl = -1;
                    }
                }
                if (obm != null)
                {
                    l.Add(obm);
                }
                return l;
            }
            return l;
        }

        /// <summary>
        /// Sends the ranges from getMeldungen as one OTA_HotelInvCountNotifRQ and returns the raw
        /// reply. It returns an empty string when there were no ranges or when an
        /// InvalidOperationException was caught. When the otaTransLog parameter reads "ein", the
        /// call is also written to a log header with one detail row per range.
        /// </summary>
        private string doTransfer(OtaBelegungStruct obs, BackgroundWorker bw, int anzahlMandanten, int anzahlSaetze, database db)
        {
            OtaTransLogBean otlb = null;
            OtaTransLogDetailBean otdb = null;
            ParameterBean pb = new ParameterBean(db);
            OtaTransLogStruct otls = null;
            bool doLog = false;
            // A missing parameter, or any value other than "ein", leaves doLog false and both log
            // beans null; every later use of those beans is guarded by doLog.
            ParameterStruct ps = pb.get("otaTransLog");
            if (ps != null)
            {
                if (ps.Wert.Equals("ein"))
                {
                    otlb = new OtaTransLogBean(db);
                    otdb = new OtaTransLogDetailBean(db);
                    doLog = true;
                }
            }
            List<OtaBelegungMeldung> bml = getMeldungen(obs);
            string result = "";
            int ausgabe = 0;
            if (bml.Count > 0)
            {
                try
                {
                    EvlerexDmsOTA proxy = null;
                    proxy = new EvlerexDmsOTA();
                    OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ rq = new OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQ();
                    rq.Target = OTA_HotelInvCountNotifRQ.OTA_HotelInvCountNotifRQTarget.Production;
                    rq.TargetSpecified = true;
                    string zeit = proxy.getServerTime();
                    rq.TimeStamp = DateTime.Parse(zeit);
                    rq.TimeStampSpecified = true;
                    rq.Version = (1);
                    String passwd = getHash(Login.UserId + zeit);
                    rq.POS = new OTA_HotelInvCountNotifRQ.SourceType[1];
                    rq.POS[0] = new OTA_HotelInvCountNotifRQ.SourceType();
                    rq.POS[0].RequestorID = new OTA_HotelInvCountNotifRQ.SourceTypeRequestorID();
                    rq.POS[0].RequestorID.CompanyName = new OTA_HotelInvCountNotifRQ.CompanyNameType();
                    rq.POS[0].RequestorID.CompanyName.CompanyShortName = Login.Hausname;
                    rq.POS[0].RequestorID.Instance = Login.Kennung;
                    rq.POS[0].RequestorID.ID_Context = Login.HausId.ToString();
                    rq.POS[0].RequestorID.MessagePassword = passwd;
                    rq.POS[0].BookingChannel = new OTA_HotelInvCountNotifRQ.SourceTypeBookingChannel();
                    rq.POS[0].BookingChannel.Type = "4";
                    rq.Inventories = new OTA_HotelInvCountNotifRQ.InvCountType();
                    rq.Inventories.HotelCode = Login.HausId.ToString();
                    rq.Inventories.HotelName = Login.Hausname;
                    // One Inventory per range, all for InvCode obs.ExtId with type Room.
                    rq.Inventories.Inventory = new OTA_HotelInvCountNotifRQ.BaseInvCountType[bml.Count];
                    // The header is saved here with time, hotel code and range count before the
                    // request, then saved again after the reply with the XML and the outcome.
                    // Details are created from otls.id after this first save.
                    if (doLog)
                    {
                        otls = new OtaTransLogStruct();
                        otls.at = DateTime.Now;
                        otls.hotelcode = rq.Inventories.HotelCode;
                        otls.extSystem = "Evlerex";
                        otls.anzmeld = bml.Count;
                        otlb.save(otls);
                    }
                    for (int i = 0; i < bml.Count; i++)
                    {
                        rq.Inventories.Inventory[i] = new OTA_HotelInvCountNotifRQ.BaseInvCountType();
                        rq.Inventories.Inventory[i].StatusApplicationControl = new OTA_HotelInvCountNotifRQ.StatusApplicationControlType();
                        rq.Inventories.Inventory[i].StatusApplicationControl.InvCode = obs.ExtId;
                        rq.Inventories.Inventory[i].StatusApplicationControl.InvType = "Room";
                        // Start is the range's first day and End its Bis, the day after the last
                        // covered day, so a range over days 1 and 2 of a month sends day 1 as
                        // Start and day 3 as End.
                        rq.Inventories.Inventory[i].StatusApplicationControl.Start = string.Format("{0}-{1}-{2}", bml[i].Von.Year, bml[i].Von.Month, bml[i].Von.Day);
                        rq.Inventories.Inventory[i].StatusApplicationControl.End = string.Format("{0}-{1}-{2}", bml[i].Bis.Year, bml[i].Bis.Month, bml[i].Bis.Day);
                        rq.Inventories.Inventory[i].InvCounts = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount[1];
                        rq.Inventories.Inventory[i].InvCounts[0] = new OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCount();
                        // Each count is sent as SetAbsolute with the range's Anzahl as text, and
                        // CountType as an empty string.
                        rq.Inventories.Inventory[i].InvCounts[0].ActionType = OTA_HotelInvCountNotifRQ.BaseInvCountTypeInvCountActionType.SetAbsolute;
                        rq.Inventories.Inventory[i].InvCounts[0].ActionTypeSpecified = true;
                        rq.Inventories.Inventory[i].InvCounts[0].CountType = "";
                        rq.Inventories.Inventory[i].InvCounts[0].Count = bml[i].Anzahl.ToString();
                        if (doLog)
                        {
                            OtaTransLogDetailStruct otds = new OtaTransLogDetailStruct(otls.id);
                            otds.von = bml[i].Von;
                            otds.bis = bml[i].Bis;
                            otds.status = "transfer";
                            otds.invcode = rq.Inventories.Inventory[i].StatusApplicationControl.InvCode;
                            otds.anzahl = bml[i].Anzahl;
                            otls.listDetails.Add(otds);
                        }
                    }
                    StringWriter stw = new StringWriter();
                    XmlSerializer br1 = new XmlSerializer(rq.GetType());
                    br1.Serialize(stw, rq);
                    String request = stw.ToString();
                    result = proxy.setInventoriesAsStringOTA(request);
                    if (doLog)
                    {
                        otls.requestxml = request;
                        otls.resultxml = result;
                        // The log stores result 1 when the reply contains "<Success/>" and 0
                        // otherwise; transferBelegungen checks the same substring to decide
                        // whether the row is saved.
                        if (result.Contains("<Success/>"))
                            otls.result = 1;
                        else
                            otls.result = 0;
                        // Details are saved only after a reply arrives, so a request that throws
                        // leaves the header with no detail rows and no XML.
                        otlb.save(otls);
                        foreach (myAccomodation.OtaTransLogDetailStruct otds in otls.listDetails)
                        {
                            otdb.save(otds);
                        }
                    }
                    ausgabe++;
                    // The share is split across Mandanten, rows and ranges, with one report per
                    // call: 1, 5 rows and 4 ranges give 100/1/5/4 = 5, and a zero result is raised
                    // to 1.
                    int prog = 100 / anzahlMandanten / anzahlSaetze / bml.Count;
                    if (prog == 0)
                        prog = 1;
                    bw.ReportProgress(prog);
                }
                catch (InvalidOperationException ioe)
                {
                    MessageBox.Show(ioe.ToString());
                }
            }
            // An empty string here can mean either that no range was built or that an
            // InvalidOperationException was caught.
            return result;
        }

        /// <summary>
        /// Reads reservations from the service, stores each as an OtaBuchungenStruct with a work
        /// status, then confirms the IDs it read. It returns null when no error occurred; otherwise
        /// it returns two strings, a message and the exception text, with the second one empty for
        /// an unsuccessful reply.
        /// </summary>
        public String[] getBuchungen(database db, int mandantId, BackgroundWorker bw, int anzahlMandanten)
        {
            String[] aktStatus = null;
            try
            {
                EvlerexDmsOTA proxy = null;
                proxy = new EvlerexDmsOTA();

                OTA_ReadRQ.OTA_ReadRQ rrq = new OTA_ReadRQ.OTA_ReadRQ();
                rrq.Target = OTA_ReadRQ.OTA_ReadRQTarget.Production;
                rrq.TargetSpecified = true;

                String zeit = proxy.getServerTime();
                String passwd = getHash(Login.UserId + zeit);

                rrq.TimeStamp = DateTime.Parse(zeit);
                rrq.TimeStampSpecified = true;
                rrq.Version = (1);

                rrq.POS = new OTA_ReadRQ.SourceType[1];
                rrq.POS[0] = new OTA_ReadRQ.SourceType();
                rrq.POS[0].RequestorID = new OTA_ReadRQ.SourceTypeRequestorID();
                rrq.POS[0].RequestorID.CompanyName = new OTA_ReadRQ.CompanyNameType();
                rrq.POS[0].RequestorID.CompanyName.CompanyShortName = Login.Hausname;
                rrq.POS[0].RequestorID.Instance = Login.Kennung;
                rrq.POS[0].RequestorID.ID_Context = Login.HausId.ToString();
                rrq.POS[0].RequestorID.MessagePassword = passwd;
                rrq.POS[0].BookingChannel = new OTA_ReadRQ.SourceTypeBookingChannel();
                rrq.POS[0].BookingChannel.Type = "4";

                rrq.ReadRequests = new OTA_ReadRQ.OTA_ReadRQReadRequests();
                rrq.ReadRequests.Items = new object[1];

                OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest rr = new OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequest();
                rr.HotelName = Login.Hausname;
                rr.HotelCode = Login.HausId.ToString();
                rr.SelectionCriteria = new OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequestSelectionCriteria();
                // The selection is type Last, from today until Constants.SYSTEM_ENDE, with both
                // dates as current-culture short dates.
                rr.SelectionCriteria.SelectionType = OTA_ReadRQ.OTA_ReadRQReadRequestsHotelReadRequestSelectionCriteriaSelectionType.Last;
                rr.SelectionCriteria.SelectionTypeSpecified = true;
                rr.SelectionCriteria.Start = DateTime.Now.ToShortDateString();
                rr.SelectionCriteria.End = Constants.SYSTEM_ENDE.ToShortDateString();
                rrq.ReadRequests.Items[0] = rr;

                StringWriter stw = new StringWriter();
                XmlSerializer br1 = new XmlSerializer(rrq.GetType());
                br1.Serialize(stw, rrq);
                String request = stw.ToString();

                String result = proxy.getReservationsAsStringOTA(request);

                OTA_HotelResNotifRS.OTA_HotelResNotifRS rs = new OTA_HotelResNotifRS.OTA_HotelResNotifRS();
                TextReader reader = new StringReader(result);
                XmlSerializer deserializer = new XmlSerializer(rs.GetType());
                // confirmBuchungen later uses this same response class as its outgoing message.
                rs = (OTA_HotelResNotifRS.OTA_HotelResNotifRS)deserializer.Deserialize(reader);

                OTA_HotelResNotifRS.HotelReservationsType reservations = null;

                OtaBuchungenBean ob = new OtaBuchungenBean(db);
                OtaBuchungenStruct os = null;
                OtaMappingBean omb = new OtaMappingBean(db);

                List<String> resIds = new List<String>();
                // Exceptions while mapping reservations land in the inner catch, which sets
                // aktStatus but lets the method go on, so IDs collected before the failure are
                // still confirmed below.
                try
                {
                    OTA_HotelResNotifRS.SuccessType st = new OTA_HotelResNotifRS.SuccessType();
                    // A first item of type SuccessType means the reservations follow in Items[1].
                    // Any other first item sets the error status, and nothing is stored.
                    if (rs.Items[0].GetType() == st.GetType())
                    {
                        reservations = (OTA_HotelResNotifRS.HotelReservationsType)rs.Items[1];
                        if (reservations.HotelReservation != null)
                            foreach (OTA_HotelResNotifRS.HotelReservationType res in reservations.HotelReservation)
                            {
                                os = new OtaBuchungenStruct();
                                os.MandantId = mandantId;
                                os.ExtSystem = "Evlerex";
                                os.Lastchange = DateTime.Now;
                                os.Stornodatum = Util.getMinDate();
                                os.Buchungsdatum = Util.getMinDate();
                                // Defaults for every reservation: both dates at Util.getMinDate
                                // and the display status open. Fields below overwrite them when
                                // the message carries values.
                                os.Status4Show = Constants.OTA_STATUS_OPEN;

                                // Only ResStatus "Cancelled" marks a cancellation; every other
                                // status is treated as valid.
                                if (res.ResStatus.Equals("Cancelled"))
                                    os.Status = Constants.STATUS_STORNIERT;
                                else
                                    os.Status = Constants.STATUS_GUELTIG;

                                // Only the first RoomStay is read. A reservation without one keeps
                                // its default guest counts, category, dates and price.
                                OTA_HotelResNotifRS.RoomStaysTypeRoomStay[] rooms = res.RoomStays;
                                if (rooms != null && rooms.Length > 0)
                                {
                                    OTA_HotelResNotifRS.RoomStaysTypeRoomStay rs2 = rooms[0];

                                    // Guests are summed only when IsPerRoom is both specified and
                                    // true. A null GuestCounts or a null GuestCount list sets one
                                    // adult, while a GuestCounts with IsPerRoom unset or false
                                    // leaves the counts untouched.
                                    if (rs2.GuestCounts != null)
                                    {
                                        if (rs2.GuestCounts.IsPerRoomSpecified && rs2.GuestCounts.IsPerRoom)
                                        {
                                            if (rs2.GuestCounts.GuestCount != null)
                                                for (int i = 0; i < rs2.GuestCounts.GuestCount.Length; i++)
                                                {
                                                    // Code "10" adds to AnzahlErwachsene and code "8" to
                                                    // AnzahlKinder; other codes are ignored, and a
                                                    // non-numeric Count skips only that entry.
                                                    if (rs2.GuestCounts.GuestCount[i].AgeQualifyingCode.Equals("10"))
                                                    {
                                                        try
                                                        {
                                                            os.AnzahlErwachsene += int.Parse(rs2.GuestCounts.GuestCount[i].Count);
                                                        }
                                                        catch (FormatException) { }
                                                    }
                                                    else if (rs2.GuestCounts.GuestCount[i].AgeQualifyingCode.Equals("8"))
                                                    {
                                                        try
                                                        {
                                                            os.AnzahlKinder += int.Parse(rs2.GuestCounts.GuestCount[i].Count);
                                                            // One age is appended per child, separated by
                                                            // semicolons, so Count 2 with Age 7 followed by
                                                            // Count 1 with Age 4 gives "7;7;4".
                                                            for (int j = 0; j < int.Parse(rs2.GuestCounts.GuestCount[i].Count); j++)
                                                            {
                                                                if (os.AlterKinder.Length > 0)
                                                                    os.AlterKinder += ";";
                                                                os.AlterKinder += rs2.GuestCounts.GuestCount[i].Age;
                                                            }
                                                        }
                                                        catch (FormatException) { }
                                                    }
                                                }
                                            else
                                                os.AnzahlErwachsene = 1;
                                        }
                                    }
                                    else
                                        os.AnzahlErwachsene = 1;

                                    OTA_HotelResNotifRS.RoomTypeType[] types = rs2.RoomTypes;
                                    if (types != null && types.Length > 0)
                                    {
                                        // The first RoomType's RoomID is the external category,
                                        // and NumberOfUnits falls back to 1 when it is not
                                        // numeric. The internal LeistungId comes from the mapping
                                        // for this external system and ID, or is 0 when no mapping
                                        // exists.
                                        os.ExtLeistungId = types[0].RoomID;
                                        try
                                        {
                                            os.AnzahlLeistungen = int.Parse(types[0].NumberOfUnits);
                                        }
                                        catch (FormatException)
                                        {
                                            os.AnzahlLeistungen = 1;
                                        }
                                        OtaMappingStruct oms = omb.getMapping(os.ExtSystem, os.ExtLeistungId);
                                        if (oms != null)
                                            os.LeistungId = oms.Leistungid;
                                        else
                                            os.LeistungId = 0;
                                    }

                                    // The stay dates keep only their date part. Each is printed as
                                    // a short date and reparsed with the fixed arrival or
                                    // departure time from Constants, so any time the message
                                    // carried is replaced.
                                    os.Von = Util.ToDateTime(rs2.TimeSpan.Start);
                                    os.Bis = Util.ToDateTime(rs2.TimeSpan.End);
                                    os.Von = DateTime.Parse(os.Von.ToShortDateString() + " " + Constants.anreise_zeit);
                                    os.Bis = DateTime.Parse(os.Bis.ToShortDateString() + " " + Constants.abreise_zeit);

                                    // The total prefers AmountAfterTax over AmountBeforeTax,
                                    // passes through a current-culture string into double, and is
                                    // divided by AnzahlLeistungen to give a per-unit amount, so
                                    // 300 for 2 units stores 150.
                                    if (rs2.Total != null)
                                    {
                                        if (rs2.Total.AmountAfterTaxSpecified)
                                        {
                                            os.Gesamtpreis = double.Parse(rs2.Total.AmountAfterTax.ToString());
                                        }
                                        else if (rs2.Total.AmountBeforeTaxSpecified)
                                        {
                                            os.Gesamtpreis = double.Parse(rs2.Total.AmountBeforeTax.ToString());
                                        }
                                        os.Gesamtpreis = os.Gesamtpreis / os.AnzahlLeistungen;
                                    }
                                    else
                                        os.Gesamtpreis = 0.0;
                                }

                                // Only the first HotelReservationID is used, and IdxNumber is
                                // always 0 here, so each reservation ID maps to one stored row.
                                // The booking date is taken when specified; the cancellation date
                                // is taken only for cancelled reservations.
                                OTA_HotelResNotifRS.HotelReservationIDsTypeHotelReservationID[] results = res.ResGlobalInfo.HotelReservationIDs;
                                if (results != null && results.Length > 0)
                                {
                                    os.ExtId = results[0].ResID_Value;
                                    os.IdxNumber = 0;
                                    if (results[0].ResID_DateSpecified)
                                        os.Buchungsdatum = results[0].ResID_Date;
                                    if ((os.Status == Constants.STATUS_STORNIERT) && (results[0].CancellationDateSpecified))
                                        os.Stornodatum = results[0].CancellationDate;
                                }

                                OTA_HotelResNotifRS.ProfilesTypeProfileInfo[] profiles = res.ResGlobalInfo.Profiles;
                                if (profiles != null && profiles.Length > 0)
                                {
                                    OTA_HotelResNotifRS.PersonNameType[] names = profiles[0].Profile.Customer.PersonName;
                                    if (names != null && names.Length > 0)
                                    {
                                        // The guest name is "Surname, GivenName" when the first
                                        // given name is not blank, otherwise the surname alone.
                                        if (names[0].GivenName != null && names[0].GivenName[0].Trim().Length > 0)
                                            os.Gastname = names[0].Surname + ", " + names[0].GivenName[0];
                                        else
                                            os.Gastname = names[0].Surname;
                                    }
                                }

                                // Existing rows are looked up by external system, reservation ID
                                // and IdxNumber. A valid reservation that is already stored
                                // becomes OTA_STATUS_CHANGE_TODO and a new one
                                // OTA_STATUS_NEW_TOINSERT, while a cancellation becomes
                                // OTA_STATUS_STORNO_TODO either way.
                                if (os.Status == Constants.STATUS_GUELTIG)
                                {
                                    OtaBuchungenStruct ebs = ob.get(os.ExtSystem, os.ExtId, os.IdxNumber);
                                    if (ebs != null)
                                    {
                                        // For a known reservation the stored BelegungId, BuchungId
                                        // and LeistungId are copied over, so the stored LeistungId
                                        // replaces the one found through the mapping.
                                        os.Status4Work = Constants.OTA_STATUS_CHANGE_TODO;
                                        os.Status4Show = Constants.OTA_STATUS_OPEN;
                                        os.BelegungId = ebs.BelegungId;
                                        os.BuchungId = ebs.BuchungId;
                                        os.LeistungId = ebs.LeistungId;
                                        ob.save(os);
                                    }
                                    else
                                    {
                                        os.Status4Work = Constants.OTA_STATUS_NEW_TOINSERT;
                                        os.Status4Show = Constants.OTA_STATUS_OPEN;
                                        ob.save(os);
                                    }
                                }
                                else
                                {
                                    OtaBuchungenStruct ebs = ob.get(os.ExtSystem, os.ExtId, os.IdxNumber);
                                    if (ebs != null)
                                    {
                                        os.Status4Work = Constants.OTA_STATUS_STORNO_TODO;
                                        os.Status4Show = Constants.OTA_STATUS_OPEN;
                                        os.BelegungId = ebs.BelegungId;
                                        os.BuchungId = ebs.BuchungId;
                                        os.LeistungId = ebs.LeistungId;
                                        ob.save(os);
                                    }
                                    else
                                    {
                                        // A cancellation without a stored row is still saved,
                                        // carrying only what the message supplied.
                                        os.Status4Work = Constants.OTA_STATUS_STORNO_TODO;
                                        os.Status4Show = Constants.OTA_STATUS_OPEN;
                                        ob.save(os);
                                    }
                                }
                                // The ID is added only after the row is saved, so a reservation
                                // whose mapping threw is not confirmed.
                                resIds.Add(res.ResGlobalInfo.HotelReservationIDs[0].ResID_Value);
                            }
                    }
                    else
                    {
                        aktStatus = new String[] { "Fehler beim letzten Online-Buchungscheck!", "" };
                    }
                }
                catch (Exception e)
                {
                    aktStatus = new String[] { "Exception beim letzten Online-Buchungscheck!", e.ToString() };
                }

                // Confirmation runs even when the inner catch recorded an error, and it covers
                // only the IDs saved before that point; its return value is not checked.
                if (resIds.Count > 0)
                {
                    confirmBuchungen(resIds);
                }
            }
            catch (InvalidOperationException ioe)
            {
                // The specific handlers sit before the general one because C# rejects a catch of a
                // derived type after a catch of Exception. Each handler returns a message plus the
                // exception text instead of showing a dialog.
                aktStatus = new String[] { "InvalidOperationException beim letzten Online-Buchungscheck!", ioe.ToString() };
            }
            catch (TimeoutException toe)
            {
                aktStatus = new String[] { "TIMEOUT beim letzten Online-Buchungscheck!", toe.ToString() };
            }
            catch (Exception e)
            {
                aktStatus = new String[] { "Exception beim letzten Online-Buchungscheck!", e.ToString() };
            }

            // null tells the caller the check raised no error.
            return aktStatus;
        }

        /// <summary>
        /// Acknowledges reservations by sending an OTA_HotelResNotifRS that lists their IDs, and
        /// returns the raw reply. After an InvalidOperationException, which is shown in a
        /// MessageBox, it returns an empty string.
        /// </summary>
        public String confirmBuchungen(List<String> resIds)
        {
            OTA_HotelResNotifRS.OTA_HotelResNotifRS rq = new OTA_HotelResNotifRS.OTA_HotelResNotifRS();
            String result = "";
            try
            {
                EvlerexDmsOTA proxy = null;
                proxy = new EvlerexDmsOTA();

                rq.Target = OTA_HotelResNotifRS.OTA_HotelResNotifRSTarget.Production;
                rq.TargetSpecified = true;

                String zeit = proxy.getServerTime();

                rq.TimeStamp = DateTime.Parse(zeit);
                rq.TimeStampSpecified = true;
                rq.Version = (1);
                String passwd = getHash(Login.UserId + zeit);

                rq.POS = new OTA_HotelResNotifRS.SourceType[1];
                rq.POS[0] = new OTA_HotelResNotifRS.SourceType();
                rq.POS[0].RequestorID = new OTA_HotelResNotifRS.SourceTypeRequestorID();
                rq.POS[0].RequestorID.CompanyName = new OTA_HotelResNotifRS.CompanyNameType();
                rq.POS[0].RequestorID.CompanyName.CompanyShortName = Login.Hausname;
                rq.POS[0].RequestorID.Instance = Login.Kennung;
                rq.POS[0].RequestorID.ID_Context = Login.HausId.ToString();
                rq.POS[0].RequestorID.MessagePassword = passwd;
                rq.POS[0].BookingChannel = new OTA_HotelResNotifRS.SourceTypeBookingChannel();
                rq.POS[0].BookingChannel.Type = "4";

                // One HotelReservationsType with a single HotelReservation carries all the IDs in
                // its ResGlobalInfo.
                rq.Items = new object[1];

                OTA_HotelResNotifRS.HotelReservationsType item = new OTA_HotelResNotifRS.HotelReservationsType();
                item.HotelReservation = new OTA_HotelResNotifRS.HotelReservationType[1];
                item.HotelReservation[0] = new OTA_HotelResNotifRS.HotelReservationType();
                item.HotelReservation[0].ResGlobalInfo = new OTA_HotelResNotifRS.ResGlobalInfoType();
                // The array matches resIds in size and order, with j tracking the position as the
                // list is walked.
                item.HotelReservation[0].ResGlobalInfo.HotelReservationIDs = new OTA_HotelResNotifRS.HotelReservationIDsTypeHotelReservationID[resIds.Count];
                int j = 0;
                foreach (string id in resIds)
                {
                    item.HotelReservation[0].ResGlobalInfo.HotelReservationIDs[j] = new OTA_HotelResNotifRS.HotelReservationIDsTypeHotelReservationID();
                    item.HotelReservation[0].ResGlobalInfo.HotelReservationIDs[j].ResID_Value = id;
                    // Each ID is tagged with ResID_Type "buchid", and ResID_DateSpecified is false
                    // so that XmlSerializer leaves the date out.
                    item.HotelReservation[0].ResGlobalInfo.HotelReservationIDs[j].ResID_Type = "buchid";
                    item.HotelReservation[0].ResGlobalInfo.HotelReservationIDs[j].ResID_DateSpecified = false;
                    j++;
                }
                rq.Items[0] = item;

                StringWriter stw = new StringWriter();
                XmlSerializer br1 = new XmlSerializer(rq.GetType());
                br1.Serialize(stw, rq);
                String request = stw.ToString();

                // The reply text is returned as is, without being deserialized or checked for
                // success.
                result = proxy.confirmReservationsAsStringOTA(request);
            }
            catch (InvalidOperationException ioe)
            {
                MessageBox.Show(ioe.ToString());
            }
            return result;
        }
    }
}
