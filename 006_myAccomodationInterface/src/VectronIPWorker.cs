/*
 * Runs a TCP server that talks with point-of-sale tills in a framed JSON protocol and answers them
 * from the accommodation database. StartListening binds a socket and blocks in an accept loop.
 * Each accepted connection gets a StateObject and its own chain of asynchronous receives in
 * ReadCallback, which cuts the byte stream into telegrams at the ETX byte, picks a branch by the
 * ClassName text and replies through Send inside an STX/ETX frame. Room lookups and guest searches
 * return guest lists, a guest selection returns a confirmation, and sale details are summed per
 * tax rate and written as extra-service positions on the guest's booking. All connections share
 * one database object, the three position buckets and the last selected account id, which is why
 * telegram handling runs under a lock. StopListening must follow StartListening, because it closes
 * the listener socket that StartListening creates.
 */
using myAccomodation;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace myAccomodationInterface
{
    /// <summary>
    /// One instance serves every connection. The constructor loads the service templates named by
    /// the configuration, StartListening owns the accept loop, and the socket callbacks run on pool
    /// threads while sharing the instance fields below.
    /// </summary>
    class VectronIPWorker
    {
        //Constants for error codes
        public static String ERROR_CODE_ERFOLGREICH = "0";
        /// <summary>
        /// Each code goes out as the ErrorCode string of a reply. 101 is sent when an Information
        /// request with InfoType "1" finds no guest checked in for the given room.
        /// </summary>
        public static String ERROR_CODE_KEIN_CHECKIN = "101";
        /// <summary>
        /// 102 answers any Information telegram whose InfoType is anything other than "1".
        /// </summary>
        public static String ERROR_CODE_INFOTYPE_UNGUELTIG = "102";
        /// <summary>
        /// 103 is used when an AccountID is not numeric: in RequestReply when int.Parse throws, and
        /// in Details when int.TryParse fails.
        /// </summary>
        public static String ERROR_CODE_FALSCHE_ACCOUNTID = "103";
        /// <summary>
        /// 104 answers a RequestReply that carries an empty AccountID.
        /// </summary>
        public static String ERROR_CODE_VORGANG_WURDE_ABGEBROCHEN = "104";
        /// <summary>
        /// 105 is used when the AccountID is numeric but getBelegung finds no occupancy for it.
        /// </summary>
        public static String ERROR_CODE_ACCOUNTID_NICHT_GEFUNDEN = "105";
        /// <summary>
        /// 106 answers a telegram whose text matches none of the ClassName patterns checked in
        /// ReadCallback.
        /// </summary>
        public static String ERROR_CODE_ÍNVALID_CLASSNAME = "106";
        /// <summary>
        /// 107 answers a GuestSearch in which neither the name search nor the room search found a
        /// checked-in guest.
        /// </summary>
        public static String ERROR_CODE_GESUCHTER_GAST_NICHT_VORHANDEN = "107";

        /// <summary>
        /// Fallback port, used when the configured port is zero or negative.
        /// </summary>
        private Int32 m_dPort = 5001;

        public ArrayList m_alMeldungen = new ArrayList();  //alle seit letztem Polling aufgelaufenen Meldungen

        /// <summary>
        /// Gate between the accept loop and AcceptCallback. It is reset before each BeginAccept and
        /// set by the callback or by StopListening, so the loop can start the next accept or leave.
        /// </summary>
        public ManualResetEvent allDone = new ManualResetEvent(false);//Thread flag

        /// <summary>
        /// Holds one StateObject for each open connection. An entry is added on accept and removed
        /// by client id when ReadCallback sees the connection end.
        /// </summary>
        public ArrayList m_arrClientStates = new ArrayList();//Collection of Client States

        /// <summary>
        /// Set only by StopListening. The accept loop, the retry handler and AcceptCallback all
        /// read it.
        /// </summary>
        public bool m_bCancelListenMode;
        /// <summary>
        /// Serves as both the live connection count and the source of client ids. It is incremented
        /// on accept, the new value becomes the client id, and it is decremented when a connection
        /// ends; for example, two connects give ids 1 and 2 and a count of 2.
        /// </summary>
        public Int32 m_dClientCount;


        private WorkerForm m_f;
        private EventHandler m_dxseh;// Dispatching

        /// <summary>
        /// The worker's own database object. Every bean below uses it, and ReadCallback locks on
        /// it.
        /// </summary>
        private database m_db;
        private XmlKonfig m_konfig;
         
        private System.Net.Sockets.Socket m_listener;

        /// <summary>
        /// Set by a successful RequestReply and read by a later Details telegram that carries no
        /// AccountID. It is one value for the whole worker, so a Details telegram without an id
        /// falls back to the most recent selection made on any connection.
        /// </summary>
        private String m_sAccountID = ""; //gelieferte AccountID in detail-Telegramm berücksichtigen
        private BelegungenBean m_bb;
        private ZusatzleistungenBean zlb;
        private LeistungseinheitBean leb;
        private BuchungposZusatzleistungenBean bzlb;
        /// <summary>
        /// Bucket positions that are rebuilt for each Details telegram. zls1 gathers full-rate
        /// items, zls2 reduced-rate items, and zls3 zero-rate items plus the tip. Because they are
        /// fields, every connection shares them.
        /// </summary>
        private BuchungposZusatzleistungenStruct zls1, zls2, zls3;
        /// <summary>
        /// Templates loaded in the constructor. Their PreiseinheitId and KontoId are copied into
        /// the matching bucket. Each one stays null when its configured article id is not positive.
        /// </summary>
        private ZusatzleistungenStruct zl1, zl2, zl3;

        public VectronIPWorker(database db, XmlKonfig k, WorkerForm f, EventHandler dxseh)
        {
            // Builds a new database object from the caller's connection string instead of keeping
            // the caller's instance. The beans and the lock in ReadCallback therefore all work on
            // one object that this worker holds.
            m_db = new database(db.getConnectionString());
            m_konfig = k;
            m_f = f;
            m_dxseh = dxseh;

            // All four beans wrap the same m_db, so their calls from ReadCallback happen under the
            // same lock.
            m_bb = new BelegungenBean(m_db);
            bzlb = new BuchungposZusatzleistungenBean(m_db);
            zlb = new ZusatzleistungenBean(m_db);
            leb = new LeistungseinheitBean(m_db);

            // Each of the three tax buckets needs a configured article id. A missing id is only
            // logged to the form and does not stop construction; that bucket is later booked
            // without a price unit and account from a template.
            if (m_konfig.einst.umsatzartikelidv > 0)
                zl1 = zlb.getZusatzleistung(m_konfig.einst.umsatzartikelidv);
            else
                m_f.insertInList("Achtung, Zusatzleistung für volle Besteuerung wurde nicht konfiguriert!", "Fehler", 1);
            // The reduced-rate template; when it is missing, zls2 later keeps the default
            // PreiseinheitId and KontoId.
            if (m_konfig.einst.umsatzartikelidr > 0)
                zl2 = zlb.getZusatzleistung(m_konfig.einst.umsatzartikelidr);
            else
                m_f.insertInList("Achtung, Zusatzleistung für halbe Besteuerung wurde nicht konfiguriert!", "Fehler", 1);
            // The zero-rate template, used for zero-rate items and for the tip.
            if (m_konfig.einst.umsatzartikelidx > 0)
                zl3 = zlb.getZusatzleistung(m_konfig.einst.umsatzartikelidx);
            else
                m_f.insertInList("Achtung, Zusatzleistung für keine Besteuerung wurde nicht konfiguriert!", "Fehler", 1);
        }

        /// <summary>
        /// Start Listening on the defined port
        /// </summary>
        public void StartListening()
        {
            byte[] bytes = new Byte[1024];

            IPAddress ipAddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0];
            // Listens on every local IPv4 address. The port comes from the configuration, or is
            // 5001 when the configured value is zero or less.
            IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, m_konfig.einst.port > 0 ? m_konfig.einst.port : m_dPort);
            // Create a TCP/IP socket
            m_listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp );

            // Makes up to three attempts, two seconds apart, to bind and serve. A normal stop
            // leaves through the break after the accept loop. A failure after a stop request
            // leaves at once instead of retrying.
            for (Int32 i = 0; i < 3; i++)
            {
                try
                {
                    // Bind the socket to the local endpoint and listen for incoming connections
                    m_listener.Bind( localEndPoint );
                    // Allows a backlog of up to 10 connections waiting to be accepted.
                    m_listener.Listen( 10 );
                    // The logged port is the configured value, even when the fallback port is the
                    // one bound.
                    m_f.insertInList("Listen auf Port " + m_konfig.einst.port + " gestartet...", "Hinweis", 0);
                    // Each pass starts one asynchronous accept and blocks until AcceptCallback or
                    // StopListening sets allDone. Only one accept is pending at a time, and this
                    // method holds its caller's thread until the cancel flag is set.
                    do
                    {
                        // The reset must come before BeginAccept. A callback that finishes quickly
                        // then sets an event that has already been cleared, and WaitOne does not
                        // miss it.
                        allDone.Reset();
                        m_listener.BeginAccept( new AsyncCallback( AcceptCallback ), m_listener );
                        allDone.WaitOne();
                    }
                    while( !this.m_bCancelListenMode );
                    break;
                }
                catch (Exception e)
                {
                    // Exceptions from Bind, Listen or BeginAccept are logged to the form with
                    // their full text.
                    m_f.insertInList(e.ToString(), "Fehler", 1);
                    // After a stop request, no further attempt is made.
                    if (this.m_bCancelListenMode)
                        break;
                    Thread.Sleep( 2000 );
                }
            }
        }
        
        /// <summary>
        /// Requires that StartListening has already created m_listener. The order matters: the flag
        /// is set before allDone is released, so the woken accept loop sees it and exits. Closing
        /// the listener then completes the pending accept, and its callback sees the flag and
        /// returns without calling EndAccept.
        /// </summary>
        public void StopListening()
        {
            m_bCancelListenMode = true;
            allDone.Set();
            this.m_listener.Close();
            this.m_listener.Dispose();
        }

        /// <summary>
        /// Callback routine for accepting socket connections; put client in list
        /// </summary>
        /// <param name="ar"></param>
        public void AcceptCallback(IAsyncResult ar)
        {
            // Once stopping has begun, the callback does nothing, so EndAccept is not called on
            // the closed listener. Otherwise allDone is set first, which lets the accept loop post
            // the next BeginAccept while this connection is being set up.
            if( !m_bCancelListenMode )
            {
                //Signal main thread to continue
                allDone.Set();
                
                //Get Listener Socket which is passed as AsyncState
                Socket listener = (Socket)ar.AsyncState;

                // Completes the accept and returns the socket for the new connection. The listener
                // itself is passed in as the async state.
                Socket handler = listener.EndAccept( ar );

                //Create the state object
                StateObject state = new StateObject();
                // The state object carries the socket, the receive buffer and the StringBuilder
                // that gathers partial telegrams for this connection only.
                state.workSocket = handler;
                try
                {
                    // The first receive is posted before the state is registered; ReadCallback
                    // posts every later one. A SocketException here is only shown in a message
                    // box, and the state is still added to the list.
                    handler.BeginReceive( state.buffer, 0, 4096, 0,new AsyncCallback( ReadCallback ), state );
                }
                catch (SocketException ex)
                {
                    MessageBox.Show(ex.StackTrace);
                }

                // The incremented count becomes the client id, which the cleanup in ReadCallback
                // uses to find this entry in m_arrClientStates.
                m_dClientCount ++;
                state.m_dClientId = m_dClientCount;
                state.m_LoginTime = DateTime.Now;
                m_arrClientStates.Add(state);
            }
        }
        /// <summary>
        /// Read call back for data sent by a client; process data; restart listener
        /// </summary>
        /// <param name="ar"></param>
        public void ReadCallback(IAsyncResult ar)
        {
            String sCmd = String.Empty;
            // Holds the last telegram taken from the buffer, so that its length plus one ETX byte
            // can be removed from the buffer afterwards.
            String sLastCmd = String.Empty;

            // The state passed to BeginReceive identifies the connection, its socket and its
            // pending text.
            StateObject state = (StateObject)ar.AsyncState;
            System.Net.Sockets.Socket handler = state.workSocket;
            try
            {
                // Read data from the client socket.
                Int32 nDataRead = handler.EndReceive( ar );
                // A read of zero bytes means the peer closed the connection. The else branch turns
                // this into a SocketException, which the first handler below converts into
                // cleanup.
                if( nDataRead > 0 )
                {
                    // Appends the decoded chunk to this connection's StringBuilder, so a telegram
                    // split across several receives is assembled before it is used.
                    state.sb.Append( Encoding.Default.GetString( state.buffer, 0, nDataRead ) );
                    while (state.sb.Length > 0)
                    {
                        sCmd = state.sb.ToString();
                        Int32 dIndex = sCmd.IndexOf("\u0003");//ETX  Endofmessage
                        if (dIndex == -1)
                            break;
                        else
                        {
                            // sCmd now holds everything before the ETX, including the leading
                            // framing byte. An empty one, with ETX at the front, skips processing
                            // but still has its ETX removed.
                            sLastCmd = sCmd = sCmd.Substring(0, dIndex);
                            // Each till's connection is read on its own pool thread, but all of them share m_db's
                            // one connection and the zls fields: one telegram at a time.
                            lock (m_db)
                            if (sCmd.Length > 0)
                            {
                                // eigentliche Verarbeitung des Telegramms
                                String sTelegramm = sCmd;
                                // confirm is the reply for the Details branches and the
                                // invalid-class branch. The other branches fill jsonResult and
                                // send their own reply.
                                ConfirmEndeStruct confirm = new ConfirmEndeStruct();
                                String jsonResult = "";

                                // The branch is chosen by a plain text match on "ClassName":"..."
                                // with no spaces around the colon. JSON written with different
                                // spacing ends in the invalid-class reply.
                                if (sTelegramm.Contains("\"ClassName\":\"Information\""))//Get Informations of current transaction TransNo
                                {
                                    InformationStruct info = null;

                                    // Substring(1) drops the first character, the framing byte in
                                    // front of the JSON, before the text is deserialised.
                                    info = JsonConvert.DeserializeObject<InformationStruct>( sTelegramm.Substring(1));

                                    // InfoData is used as the room number in the searches below.
                                    if (info.InfoType.Equals("1"))//InfoType: 1-Check Guest by room number 2-Start transaction 3-Cancel transaction
                                    {
                                        m_f.insertInList("TransNo. " + info.TransNo + ", Kasse: " + info.UID.id1 + ":" + info.UID.id2 + ":" + info.UID.id3 + ", Tisch: " + info.GcNo + ", ZiNr: [" + info.InfoData + "], Total: " + info.Total + " €", "REQ-Information", 0);

                                        // Only guests checked in for that room at the current time
                                        // count. The block for a zero count only logs a diagnosis,
                                        // and the test below chooses the reply.
                                        List<BelegungenStruct> belegungen = m_bb.getCheckedInBelegungen(m_konfig.einst.mandantid, DateTime.Now, info.InfoData);
                                        if (belegungen.Count == 0)
                                        {//nicht eingecheckt oder schon ausgecheckt? überprüfen
                                            // The broader search is made only to tell the two
                                            // cases apart in the log. Its result does not change
                                            // the reply.
                                            List<BelegungenStruct> myBelegungen = m_bb.getBelegungen(m_konfig.einst.mandantid, DateTime.Now, info.InfoData);
                                            if (myBelegungen.Count > 0)
                                                m_f.insertInList(String.Format("Es wären {0} Gäste die nicht eingecheckt sind bzw. bereits ausgecheckt sind vorhanden gewesen!", myBelegungen.Count), "Kein Gast/Zimmer", 1);
                                            else
                                                m_f.insertInList(String.Format("Es waren gar keine vorhanden! Gesucht wurde Zimmer {0}", info.InfoData), "Kein Gast/Zimmer", 1); 
                                        }
                                        // One or more checked-in occupancies produce a guest list
                                        // with code 0. Zero produces error 101.
                                        if (belegungen.Count >= 1)
                                        {
                                            RequestStruct request = new RequestStruct();
                                            request.ErrorCode = ERROR_CODE_ERFOLGREICH;
                                            request.ErrorText = "";
                                            //alle AccountId-Gast-Zimmernr loopen, um evtl. doubletten zu entfernen und dann ausgeben
                                            Hashtable hs = new Hashtable();
                                            // Duplicates are removed by guest name with the square
                                            // brackets stripped, and the first occupancy id seen
                                            // for a name is kept. For example, "[X]" twice with
                                            // ids 7 and 9 gives one guest "X" with AccountID "7".
                                            for (int i = 0; i < belegungen.Count; i++)
                                            {
                                                String sGuestName = belegungen[i].Info.Replace("[", "").Replace("]", "");
                                                if (!hs.ContainsKey(sGuestName))
                                                    hs.Add(sGuestName, belegungen[i].Id);
                                            }
                                            // The array is sized to the number of distinct names.
                                            // Hashtable enumeration has no fixed order, so the
                                            // guest order sent to the till can vary.
                                            request.Guests = new GuestRequestStruct[hs.Count];
                                            int j = 0;
                                            foreach (DictionaryEntry e in hs)
                                            {
                                                request.Guests[j] = new GuestRequestStruct();
                                                request.Guests[j].AccountID = String.Format("{0}", e.Value);
                                                request.Guests[j].Name = (String)e.Key;
                                                j++;
                                            }

                                            // The reply lists AccountID and name pairs. The
                                            // RequestReply branch below handles a telegram that
                                            // carries a chosen AccountID back.
                                            jsonResult = JsonConvert.SerializeObject(request);
                                            m_f.insertInList("Gastauswahl wird gesendet", "Gastauswahl", 0);
                                        }
                                        else
                                        {
                                            //keinen Gast im Haus gefunden
                                            ConfirmStruct confirmInf = new ConfirmStruct();
                                            confirmInf.ErrorCode = ERROR_CODE_KEIN_CHECKIN;
                                            confirmInf.ErrorText = String.Format("Zimmer [{0}] nicht vorhanden oder kein Gast eingecheckt!", info.InfoData);
                                            jsonResult = JsonConvert.SerializeObject(confirmInf);
                                            m_f.insertInList(String.Format("Zimmer [{0}] nicht vorhanden oder kein Gast eingecheckt!", info.InfoData), "Kein Gast/Zimmer", 1);
                                        }
                                        // Both outcomes set jsonResult and reply here, so the
                                        // generic confirm at the end is skipped.
                                        Send(handler, jsonResult);
                                    }
                                    else
                                    {
                                        // Every other InfoType is refused with 102, and the
                                        // request details are logged first.
                                        m_f.insertInList("InfoType: " + info.InfoType + " wird nicht unterstützt! - TransNo. " + info.TransNo + ", Kasse: " + info.UID.id1 + ":" + info.UID.id2 + ":" + info.UID.id3 + ", Tisch: " + info.GcNo + ", ZiNr: " + info.InfoData + ", Total: " + info.Total + " €", "REQ-Information", 1);
                                        //was unbekanntes ugelten -> Fehler an Vectron zurück                                            
                                        ConfirmStruct confirmInf = new ConfirmStruct();
                                        confirmInf.ErrorCode = ERROR_CODE_INFOTYPE_UNGUELTIG;
                                        confirmInf.ErrorText = "InfoType " + info.InfoType + " wird nicht unterstützt!";
                                        jsonResult = JsonConvert.SerializeObject(confirmInf);
                                        m_f.insertInList(confirmInf.ErrorText, "Fehler", 1);
                                        // The refusal is sent here, which again leaves the
                                        // end-of-telegram reply unused.
                                        Send(handler, jsonResult);
                                    }
                                }
                                else if (sTelegramm.Contains("\"ClassName\":\"GuestSearch\""))//Search guest by name or room number, spezial fr Beherbergung!
                                {
                                    GuestStruct search = null;
                                    // Name and RoomNo may each be null or empty. Each non-empty
                                    // field runs its own check-in search, and the two result lists
                                    // are merged below.
                                    search = JsonConvert.DeserializeObject<GuestStruct>(sTelegramm.Substring(1));

                                    m_f.insertInList("Gastsuche - Gastname: " + search.Name + ", Zimmernummer: " + search.RoomNo, "REQ-Information", 0);

                                    List<BelegungenStruct> belegungenname = null; 
                                    List<BelegungenStruct> belegungenzinr = null;
                                    if (search.Name != null && search.Name.Length > 0)
                                        belegungenname = m_bb.getCheckedInBelegungenOnInfo(m_konfig.einst.mandantid, DateTime.Now, search.Name);

                                    if (search.RoomNo != null && search.RoomNo.Length > 0)
                                        belegungenzinr = m_bb.getCheckedInBelegungen(m_konfig.einst.mandantid, DateTime.Now, search.RoomNo);

                                    GuestStructReply reply = new GuestStructReply();
                                    // A hit in either list counts as success. When both searches
                                    // are skipped or find nothing, the reply carries 107.
                                    if ((belegungenname != null && belegungenname.Count > 0) || (belegungenzinr != null && belegungenzinr.Count > 0))
                                    {
                                        reply.ErrorCode = ERROR_CODE_ERFOLGREICH;
                                        reply.ErrorText = "";
                                        //alle AccountId-Gast-Zimmernr loopen, um evtl. doubletten zu entfernen und dann ausgeben
                                        Hashtable hs = new Hashtable();
                                        // Name-search hits are added first. When both searches
                                        // find the same name, the entry from the name search is
                                        // kept.
                                        if (belegungenname != null)
                                        {
                                            for (int i = 0; i < belegungenname.Count; i++)
                                            {
                                                String sGuestName = belegungenname[i].Info.Replace("[", "").Replace("]", "");
                                                // The room number comes from the occupancy's unit,
                                                // and "0" is sent when no unit is found for its id.
                                                LeistungseinheitStruct einheit = leb.getEinheit(belegungenname[i].Leistungseinheitid);
                                                if (!hs.ContainsKey(sGuestName))
                                                    hs.Add(sGuestName, new String[] { belegungenname[i].Id.ToString(), (einheit!=null?einheit.Nummer:"0") });
                                            }
                                        }
                                        if (belegungenzinr != null)
                                        {
                                            for (int i = 0; i < belegungenzinr.Count; i++)
                                            {
                                                String sGuestName = belegungenzinr[i].Info.Replace("[", "").Replace("]", "");
                                                LeistungseinheitStruct einheit = leb.getEinheit(belegungenzinr[i].Leistungseinheitid);
                                                if (!hs.ContainsKey(sGuestName))
                                                    hs.Add(sGuestName, new String[] { belegungenzinr[i].Id.ToString(), (einheit != null ? einheit.Nummer : "0") });
                                            }
                                        }
                                        // Each hashtable value is a two-element array: index 0 is
                                        // the occupancy id, sent as AccountID, and index 1 is the
                                        // room number.
                                        reply.Guests = new GuestStruct[hs.Count];
                                        int j = 0;
                                        foreach (DictionaryEntry e in hs)
                                        {
                                            reply.Guests[j] = new GuestStruct();
                                            reply.Guests[j].AccountID = ((String[])e.Value)[0];
                                            reply.Guests[j].Name = (String)e.Key;
                                            reply.Guests[j].RoomNo = ((String[])e.Value)[1];
                                            j++;
                                        }

                                        m_f.insertInList("Gastauswahl wird gesendet", "Gastauswahl", 0);
                                    }
                                    else
                                    {
                                        reply.ErrorCode = ERROR_CODE_GESUCHTER_GAST_NICHT_VORHANDEN;
                                        reply.ErrorText = "Gesuchter Gast nicht vorhanden!";
                                        m_f.insertInList(reply.ErrorText, "Fehler", 1);
                                    }

                                    // The reply is sent in both cases. On failure it carries the
                                    // error code and no guest list.
                                    jsonResult = JsonConvert.SerializeObject(reply);
                                    Send(handler, jsonResult);
                                }
                                else if (sTelegramm.Contains("\"ClassName\":\"RequestReply\""))//Antwort auf Gastauswahl 
                                {
                                    RequestReplyStruct requestReply = null;

                                    // A RequestReply carries the AccountID the till picked from an
                                    // earlier guest list.
                                    requestReply = JsonConvert.DeserializeObject<RequestReplyStruct>(sTelegramm.Substring(1));

                                    ConfirmStruct confirmInf = new ConfirmStruct();
                                    try
                                    {
                                        // An empty AccountID ends with 104. A non-numeric one
                                        // makes int.Parse throw, which ends in the FormatException
                                        // handler with 103.
                                        if(requestReply.AccountID.Length > 0)
                                        {
                                            int requestAccountId = int.Parse(requestReply.AccountID);
                                            // The id is looked up as an occupancy id, the same
                                            // value that the guest lists above sent as AccountID.
                                            BelegungenStruct belegung = m_bb.getBelegung(requestAccountId);
                                            if (belegung != null)
                                            {
                                                // The confirmation repeats the occupancy's Info text
                                                // as the customer name, with the brackets left in.
                                                confirmInf.CustomerName = belegung.Info;
                                                confirmInf.AccountID = requestReply.AccountID;
                                                confirmInf.ErrorCode = ERROR_CODE_ERFOLGREICH;
                                                confirmInf.ErrorText = "";
                                                // Remembers the chosen account for a following
                                                // Details telegram that omits it.
                                                m_sAccountID = requestReply.AccountID;
                                                m_f.insertInList("AccountID: " + confirmInf.AccountID + " wurde ausgewählt", "Accountbestätigung", 0);
                                            }
                                            else
                                            {
                                                confirmInf.CustomerName = "";
                                                confirmInf.AccountID = requestReply.AccountID;
                                                confirmInf.ErrorCode = ERROR_CODE_ACCOUNTID_NICHT_GEFUNDEN;
                                                confirmInf.ErrorText = "Fehler in Kommunikation: Belegung zur gelieferten AccountID konnte nicht gefunden werden!";
                                                m_f.insertInList(confirmInf.ErrorText, "Fehler", 1);
                                            }
                                        }
                                        else
                                        {
                                            confirmInf.CustomerName = "";
                                            confirmInf.AccountID = requestReply.AccountID;
                                            confirmInf.ErrorCode = ERROR_CODE_VORGANG_WURDE_ABGEBROCHEN;
                                            confirmInf.ErrorText = "Vorgang wurde abgebrochen!";
                                            m_f.insertInList(confirmInf.ErrorText, "Fehler", 1);
                                        }                                            

                                    }
                                    catch (FormatException)
                                    {
                                        confirmInf.CustomerName = "";
                                        confirmInf.AccountID = requestReply.AccountID;
                                        confirmInf.ErrorCode = ERROR_CODE_FALSCHE_ACCOUNTID;
                                        confirmInf.ErrorText = "Fehler in Kommunikation: gelieferte AccountID war nicht numerisch!";
                                        m_f.insertInList(confirmInf.ErrorText, "Fehler", 1);
                                    }

                                    // One confirmation goes out for every RequestReply, whether it
                                    // succeeded or not.
                                    jsonResult = JsonConvert.SerializeObject(confirmInf);
                                    Send(handler, jsonResult);
                                }
                                else if (sTelegramm.Contains("\"ClassName\":\"Details\"") || sTelegramm.Contains("\"ClassName\":\"InvRecall\"") || sTelegramm.Contains("\"ClassName\":\"InvVoid\""))//Buchung speichern bzw. übertragen
                                {
                                    DetailStruct details = null;

                                    // Details, InvRecall and InvVoid share one structure and one
                                    // booking path. They differ only in the sign of the amounts.
                                    details = JsonConvert.DeserializeObject<DetailStruct>(sTelegramm.Substring(1));

                                    bool bInvRecall = false;
                                    // InvRecall and InvVoid are booked like Details, but every
                                    // price and the tip are negated. When such a reversal is
                                    // cumulated into the same position as the original sale, the
                                    // two amounts cancel. For example, a recalled item priced
                                    // "12.50" is booked as -12.5.
                                    if (sTelegramm.Contains("\"ClassName\":\"InvRecall\"") || sTelegramm.Contains("\"ClassName\":\"InvVoid\""))
                                    {
                                        m_f.insertInList("Rückholung: TransNo. " + details.TransNo + ", Kasse: " + details.UID.id1 + ":" + details.UID.id2 + ":"
                                            + details.UID.id3 + ", Tisch: " + details.GcNo + ", AccountID: " + details.AccountID + ", Total: " + details.Total + " €", "REQ-Umsatzdetails", 0);
                                        bInvRecall = true;
                                    }
                                    else
                                        m_f.insertInList("TransNo. " + details.TransNo + ", Kasse: " + details.UID.id1 + ":" + details.UID.id2 + ":"
                                            + details.UID.id3 + ", Tisch: " + details.GcNo + ", AccountID: " + details.AccountID + ", Total: " + details.Total + " €", "REQ-Umsatzdetails", 0);
                                    // An empty or null AccountID is replaced by the one stored
                                    // from the last RequestReply on any connection.
                                    if (details.AccountID == null || details.AccountID.Length==0)
                                    {//AccountID kam evtl. in der Gastauswahl. Die aber wird dann aber in details nicht geliefert
                                        details.AccountID = m_sAccountID;
                                    }
                                    int accountId = 0;
                                    BelegungenStruct belegung = null;
                                    // Three checks run in order: a non-numeric id gives 103, a
                                    // missing occupancy gives 105, and otherwise the amounts are
                                    // booked. The assignment inside the second test fills belegung
                                    // for the third branch. When AccountID is still empty after
                                    // the fallback, no branch runs and confirm is sent as it was
                                    // constructed.
                                    if (details.AccountID != null && details.AccountID.Length > 0 && !int.TryParse(details.AccountID, out accountId))
                                    {
                                        confirm.ErrorCode = ERROR_CODE_FALSCHE_ACCOUNTID;
                                        confirm.ErrorText = "Fehler in Kommunikation: gelieferte AccountID war nicht numerisch!";
                                        m_f.insertInList(confirm.ErrorText, "Fehler", 1);
                                    }
                                    else if (details.AccountID != null && details.AccountID.Length > 0 && (belegung = new BelegungenBean(m_db).getBelegung(accountId)) == null)
                                    {
                                        confirm.ErrorCode = ERROR_CODE_ACCOUNTID_NICHT_GEFUNDEN;
                                        confirm.ErrorText = "Fehler in Kommunikation: Belegung zur gelieferten AccountID konnte nicht gefunden werden!";
                                        m_f.insertInList(confirm.ErrorText, "Fehler", 1);
                                    }
                                    else if (details.AccountID != null && details.AccountID.Length > 0)
                                    {
                                        // New buckets are made for each telegram. All three carry
                                        // the occupancy's unit, the guest name without brackets,
                                        // the delivery note id when one is given, the booking id
                                        // and the occupancy id. Several of these later serve as
                                        // match keys for cumulation.
                                        zls1 = new BuchungposZusatzleistungenStruct();
                                        zls2 = new BuchungposZusatzleistungenStruct();
                                        zls3 = new BuchungposZusatzleistungenStruct();
                                        zls1.LeistungseinheitId = belegung.Leistungseinheitid;
                                        zls2.LeistungseinheitId = belegung.Leistungseinheitid;
                                        zls3.LeistungseinheitId = belegung.Leistungseinheitid;
                                        zls1.Beschreibung2 = belegung.Info.Replace("[", "").Replace("]","");
                                        zls2.Beschreibung2 = belegung.Info.Replace("[", "").Replace("]", "");
                                        zls3.Beschreibung2 = belegung.Info.Replace("[", "").Replace("]", "");
                                        if (details.DeliveryNoteID != null)
                                        {
                                            zls1.DeliveryNoteId = details.DeliveryNoteID;
                                            zls2.DeliveryNoteId = details.DeliveryNoteID;
                                            zls3.DeliveryNoteId = details.DeliveryNoteID;
                                        }

                                        // The booking id is taken from the first position of the
                                        // occupancy, so the occupancy must already have at least
                                        // one position.
                                        List<BuchungposStruct> list = new BuchungposBean(m_db).getBuchungposFromBelegungid(accountId);

                                        zls1.Buchungid = list[0].Buchungid;
                                        zls2.Buchungid = list[0].Buchungid;
                                        zls3.Buchungid = list[0].Buchungid;
                                        zls1.BelegungId = accountId;
                                        zls2.BelegungId = accountId;
                                        zls3.BelegungId = accountId;

                                        Int32 t;
                                        // Today's date is the default, and it stays in place when
                                        // MessageDate is not numeric.
                                        DateTime buchungsdatum = DateTime.Today;

                                        try
                                        {
                                            // MessageDate is read as whole seconds counted from
                                            // 1970-01-01; for example, 86400 gives 1970-01-02
                                            // 00:00. The base value is created as Local, so
                                            // ToLocalTime returns it unchanged.
                                            t = Int32.Parse(details.MessageDate);//1384847100, 0x52834C7C
                                            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, 0, DateTimeKind.Local);
                                            dt = dt.AddSeconds(t);
                                            buchungsdatum = dt.ToLocalTime();
                                        }
                                        catch (FormatException)
                                        {
                                        }

                                        // Each PLU's price is added to the bucket of every tax
                                        // rate listed in its Taxrate array. A rate that matches
                                        // none of the constants and is not 0 is only logged, and
                                        // that price is not booked.
                                        if (details.PLUs != null && details.PLUs.Length > 0)
                                        {
                                            for (int i = 0; i < details.PLUs.Length; i++)
                                            {
                                                Double dPrice = 0;
                                                try
                                                {
                                                    // Replacing "." with "," lets a dot-decimal price
                                                    // such as "12.50" parse as 12.5 under a culture that
                                                    // uses a comma for decimals. A price that fails to
                                                    // parse counts as 0, but it still sets the bucket's
                                                    // other fields below.
                                                    dPrice = Double.Parse(details.PLUs[i].Price.Replace(".", ","));

                                                    if (bInvRecall)
                                                        dPrice *= -1;
                                                }
                                                catch (FormatException)
                                                {
                                                }
                                                for (int j = 0; j < details.PLUs[i].Taxrate.Length; j++)
                                                {
                                                    // A PLU that lists two matching rates has its price
                                                    // added to the buckets twice, once for each listed
                                                    // entry.
                                                    if (details.PLUs[i].Taxrate[j] == Constants.MWST_VOLL_1 || details.PLUs[i].Taxrate[j] == Constants.MWST_VOLL_2)
                                                    {
                                                        zls1.Anzahl = 1;
                                                        // EPreis and GPreis grow by the same amount, so with
                                                        // Anzahl fixed at 1 the bucket's unit price equals
                                                        // its total.
                                                        zls1.EPreis += dPrice;
                                                        zls1.GPreis += dPrice;
                                                        zls1.ManuellerPreis = true;
                                                        zls1.ZusatzleistungId = m_konfig.einst.umsatzartikelidv;
                                                        if (zl1 != null)
                                                        {
                                                            zls1.PreiseinheitId = zl1.PreiseinheitId;
                                                            zls1.KontoId = zl1.KontoId;
                                                        }
                                                        zls1.Lastchange = DateTime.Now;
                                                        // Von and Bis are both midnight of the booking date,
                                                        // so each bucket covers a single day. The cumulation
                                                        // below compares exactly these values.
                                                        zls1.Von = new DateTime(buchungsdatum.Year, buchungsdatum.Month, buchungsdatum.Day, 0, 0, 0);
                                                        zls1.Bis = new DateTime(buchungsdatum.Year, buchungsdatum.Month, buchungsdatum.Day, 0, 0, 0);
                                                    }
                                                    else if (details.PLUs[i].Taxrate[j] == Constants.MWST_RED_1 || details.PLUs[i].Taxrate[j] == Constants.MWST_RED_2)
                                                    {
                                                        zls2.Anzahl = 1;
                                                        zls2.EPreis += dPrice;
                                                        zls2.GPreis += dPrice;
                                                        zls2.ManuellerPreis = true;
                                                        zls2.ZusatzleistungId = m_konfig.einst.umsatzartikelidr;
                                                        if (zl2 != null)
                                                        {
                                                            zls2.PreiseinheitId = zl2.PreiseinheitId;
                                                            zls2.KontoId = zl2.KontoId;
                                                        }
                                                        zls2.Lastchange = DateTime.Now;
                                                        zls2.Von = new DateTime(buchungsdatum.Year, buchungsdatum.Month, buchungsdatum.Day, 0, 0, 0);
                                                        zls2.Bis = new DateTime(buchungsdatum.Year, buchungsdatum.Month, buchungsdatum.Day, 0, 0, 0);
                                                    }
                                                    else if (details.PLUs[i].Taxrate[j] == 0)
                                                    {
                                                        zls3.Anzahl = 1;
                                                        zls3.EPreis += dPrice;
                                                        zls3.GPreis += dPrice;
                                                        zls3.ManuellerPreis = true;
                                                        zls3.ZusatzleistungId = m_konfig.einst.umsatzartikelidx;
                                                        if (zl3 != null)
                                                        {
                                                            zls3.PreiseinheitId = zl3.PreiseinheitId;
                                                            zls3.KontoId = zl3.KontoId;
                                                        }
                                                        zls3.Lastchange = DateTime.Now;
                                                        zls3.Von = new DateTime(buchungsdatum.Year, buchungsdatum.Month, buchungsdatum.Day, 0, 0, 0);
                                                        zls3.Bis = new DateTime(buchungsdatum.Year, buchungsdatum.Month, buchungsdatum.Day, 0, 0, 0);
                                                    }
                                                    else
                                                        m_f.insertInList(String.Format("Unbekannter Steuersatz {0}", details.PLUs[i].Taxrate[j]), "Fehler", 1);
                                                }
                                            }
                                        }

                                        // The zero-rate bucket's unit price is set to its total
                                        // before the tip is added on top of both.
                                        zls3.EPreis = zls3.GPreis;

                                        zls3.Lastchange = DateTime.Now;

                                        // For example, PLUs of 10.00 at a full rate and 5.00 at
                                        // rate 0 with a tip of 2.00 give zls1 = 10 and zls3 = 5,
                                        // which becomes 7 after the tip; zls2 stays 0 and is not
                                        // written.
                                        double dTip = 0;
                                        try
                                        {
                                            // The tip goes into the zero-rate bucket and is
                                            // negated for a recall. A tip of 0, or one that does
                                            // not parse, leaves zls3 as it was.
                                            dTip = Double.Parse(details.Tip.Replace(".", ","));

                                            if (bInvRecall)
                                                dTip *= -1;

                                            // With a non-zero tip, zls3 is fully set up even when
                                            // no PLU had rate 0, so a telegram that contains only
                                            // a tip still books a position.
                                            if (dTip != 0)
                                            {
                                                zls3.Anzahl = 1;
                                                zls3.EPreis += dTip;
                                                zls3.GPreis += dTip;
                                                zls3.ManuellerPreis = true;
                                                zls3.ZusatzleistungId = m_konfig.einst.umsatzartikelidx;
                                                if (zl3 != null)
                                                {
                                                    zls3.PreiseinheitId = zl3.PreiseinheitId;
                                                    zls3.KontoId = zl3.KontoId;
                                                }
                                                zls3.Lastchange = DateTime.Now;
                                                zls3.Von = new DateTime(buchungsdatum.Year, buchungsdatum.Month, buchungsdatum.Day, 0, 0, 0);
                                                zls3.Bis = new DateTime(buchungsdatum.Year, buchungsdatum.Month, buchungsdatum.Day, 0, 0, 0);
                                            }
                                        }
                                        catch (FormatException)
                                        {
                                        }

                                        // Only buckets with a non-zero total are written. When
                                        // cumulation is switched on (kommulierung not 0), the code
                                        // first looks for an existing position to add the amount
                                        // to. Otherwise, or when no position was updated, a new
                                        // position is saved.
                                        if (zls1.GPreis != 0)
                                        {
                                            bool bgepostet = false;
                                            if (m_konfig.einst.kommulierung != 0)
                                            {
                                                // The candidates are the positions that belong to
                                                // the same booking as this bucket.
                                                List<BuchungposZusatzleistungenStruct> zltos = bzlb.getBuchungposZusatzleistungenFromBuchungid(zls1.Buchungid, true);
                                                foreach (BuchungposZusatzleistungenStruct zlto in zltos)
                                                {
                                                    // A position matches when its service, unit, guest
                                                    // name and occupancy all equal the bucket's values.
                                                    if (zlto.ZusatzleistungId == zls1.ZusatzleistungId && zlto.LeistungseinheitId == zls1.LeistungseinheitId
                                                        && zlto.Beschreibung2.Equals(zls1.Beschreibung2) && zlto.BelegungId == zls1.BelegungId)//call & plu kommt von details nicht!
                                                    {
                                                        // Mode 1 merges only into a position for the same
                                                        // single day, and otherwise the scan moves on. For
                                                        // example, a position dated the 3rd takes a new
                                                        // amount dated the 3rd, while an amount dated the
                                                        // 4th goes to a later candidate or to a new row.
                                                        if (m_konfig.einst.kommulierung == 1)
                                                        {//1-Tag
                                                            if (zlto.Von.Equals(zls1.Von) && zlto.Bis.Equals(zls1.Bis))
                                                            {
                                                                zlto.GPreis += zls1.GPreis;
                                                                zlto.EPreis += zls1.EPreis;
                                                                // A merged single-day position that has no first
                                                                // description gets the weekday name.
                                                                if (zlto.Von.Equals(zlto.Bis) && zlto.Beschreibung1.Length == 0)
                                                                    zlto.Beschreibung1 = Util.getWochentagLang((int)zlto.Von.DayOfWeek);
                                                                // The first usable match ends the scan whether or
                                                                // not the save succeeds. On failure bgepostet stays
                                                                // false, and the amount is saved as a new position
                                                                // below.
                                                                if (bzlb.save(zlto, zlto.Id, m_konfig.einst.mandantid))
                                                                {
                                                                    m_f.insertInList(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})",
                                                                        zls1.GPreis, KontenBean.getSteuersatzFromKonto(m_db, zls1.KontoId), zls1.BelegungId), "Hinweis", 0);
                                                                    bgepostet = true;
                                                                    break;
                                                                }
                                                                else
                                                                    break;// Abbruch bringt ja auch nix!
                                                            }
                                                        }
                                                        else
                                                        {//0-nichts
                                                            // This branch runs for any kommulierung value other
                                                            // than 0 and 1. The existing position's range is
                                                            // widened to include the new date, and the amount is
                                                            // added. For example, Von Monday and Bis Tuesday
                                                            // plus an amount dated Wednesday gives Von Monday
                                                            // and Bis Wednesday.
                                                            if (zlto.Von.CompareTo(zls1.Von) > 0)
                                                                zlto.Von = zls1.Von;
                                                            if (zlto.Bis.CompareTo(zls1.Bis) < 0)
                                                                zlto.Bis = zls1.Bis;

                                                            zlto.GPreis += zls1.GPreis;
                                                            zlto.EPreis += zls1.EPreis;
                                                            if (bzlb.save(zlto, zlto.Id, m_konfig.einst.mandantid))
                                                            {
                                                                m_f.insertInList(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})",
                                                                                    zls1.GPreis, KontenBean.getSteuersatzFromKonto(m_db, zls1.KontoId), zls1.BelegungId), "Hinweis", 0);
                                                                bgepostet = true;
                                                                break;
                                                            }
                                                            else
                                                                break;// Abbruch bringt ja auch nix!
                                                        }
                                                    }
                                                }
                                            }
                                            // Runs when cumulation is off, when no position
                                            // matched, or when the matching position's save
                                            // failed.
                                            if (!bgepostet)
                                            {
                                                // Only this bucket sets the weekday name on a new
                                                // row in mode 1. zls2 and zls3 are saved below
                                                // without it.
                                                if (m_konfig.einst.kommulierung == 1)//Option kommulieren
                                                    zls1.Beschreibung1 = Util.getWochentagLang((int)zls1.Von.DayOfWeek);

                                                // The new row is saved without an existing Id,
                                                // unlike the updates above, which pass zlto.Id.
                                                if (bzlb.save(zls1, m_konfig.einst.mandantid))
                                                {
                                                    m_f.insertInList(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% gebucht (Belegung Id: {2})", zls1.GPreis,
                                                        KontenBean.getSteuersatzFromKonto(m_db, zls1.KontoId), zls1.BelegungId), "Hinweis", 0);
                                                }
                                            }
                                        }
                                        // The same procedure as for the full-rate bucket, applied
                                        // to the reduced-rate total and its configured article id.
                                        if (zls2.GPreis != 0)
                                        {
                                            bool bgepostet = false;
                                            if (m_konfig.einst.kommulierung != 0)
                                            {
                                                List<BuchungposZusatzleistungenStruct> zltos = bzlb.getBuchungposZusatzleistungenFromBuchungid(zls2.Buchungid, true);
                                                foreach (BuchungposZusatzleistungenStruct zlto in zltos)
                                                {
                                                    if (zlto.ZusatzleistungId == zls2.ZusatzleistungId && zlto.LeistungseinheitId == zls2.LeistungseinheitId
                                                        && zlto.Beschreibung2.Equals(zls2.Beschreibung2) && zlto.BelegungId == zls2.BelegungId)//call & plu kommt von details nicht!
                                                    {
                                                        if (m_konfig.einst.kommulierung == 1)
                                                        {//1-Tag
                                                            if (zlto.Von.Equals(zls2.Von) && zlto.Bis.Equals(zls2.Bis))
                                                            {
                                                                zlto.GPreis += zls2.GPreis;
                                                                zlto.EPreis += zls2.EPreis;
                                                                if (zlto.Von.Equals(zlto.Bis) && zlto.Beschreibung1.Length == 0)
                                                                    zlto.Beschreibung1 = Util.getWochentagLang((int)zlto.Von.DayOfWeek);
                                                                if (bzlb.save(zlto, zlto.Id, m_konfig.einst.mandantid))
                                                                {
                                                                    m_f.insertInList(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})",
                                                                        zls2.GPreis, KontenBean.getSteuersatzFromKonto(m_db, zls2.KontoId), zls2.BelegungId), "Hinweis", 0);
                                                                    bgepostet = true;
                                                                    break;
                                                                }
                                                                else
                                                                    break;// Abbruch bringt ja auch nix!
                                                            }
                                                        }
                                                        else
                                                        {//0-nichts
                                                            if (zlto.Von.CompareTo(zls2.Von) > 0)
                                                                zlto.Von = zls2.Von;
                                                            if (zlto.Bis.CompareTo(zls2.Bis) < 0)
                                                                zlto.Bis = zls2.Bis;

                                                            zlto.GPreis += zls2.GPreis;
                                                            zlto.EPreis += zls2.EPreis;
                                                            if (bzlb.save(zlto, zlto.Id, m_konfig.einst.mandantid))
                                                            {
                                                                m_f.insertInList(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})",
                                                                                    zls2.GPreis, KontenBean.getSteuersatzFromKonto(m_db, zls2.KontoId), zls2.BelegungId), "Hinweis", 0);
                                                                bgepostet = true;
                                                                break;
                                                            }
                                                            else
                                                                break;// Abbruch bringt ja auch nix!
                                                        }
                                                    }
                                                }
                                            }
                                            if (!bgepostet)
                                            {
                                                if (bzlb.save(zls2, m_konfig.einst.mandantid))
                                                {
                                                    m_f.insertInList(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% gebucht (Belegung Id: {2})", zls2.GPreis,
                                                        KontenBean.getSteuersatzFromKonto(m_db, zls2.KontoId), zls2.BelegungId), "Hinweis", 0);
                                                }
                                            }
                                        }
                                        // The same procedure again for the zero-rate total, which
                                        // includes the tip.
                                        if (zls3.GPreis != 0)
                                        {
                                            bool bgepostet = false;
                                            if (m_konfig.einst.kommulierung != 0)
                                            {
                                                List<BuchungposZusatzleistungenStruct> zltos = bzlb.getBuchungposZusatzleistungenFromBuchungid(zls3.Buchungid, true);
                                                foreach (BuchungposZusatzleistungenStruct zlto in zltos)
                                                {
                                                    if (zlto.ZusatzleistungId == zls3.ZusatzleistungId && zlto.LeistungseinheitId == zls3.LeistungseinheitId
                                                        && zlto.Beschreibung2.Equals(zls3.Beschreibung2) && zlto.BelegungId == zls3.BelegungId)//call & plu kommt von details nicht!
                                                    {
                                                        if (m_konfig.einst.kommulierung == 1)
                                                        {//1-Tag
                                                            if (zlto.Von.Equals(zls3.Von) && zlto.Bis.Equals(zls3.Bis))
                                                            {
                                                                zlto.GPreis += zls3.GPreis;
                                                                zlto.EPreis += zls3.EPreis;
                                                                if (zlto.Von.Equals(zlto.Bis) && zlto.Beschreibung1.Length == 0)
                                                                    zlto.Beschreibung1 = Util.getWochentagLang((int)zlto.Von.DayOfWeek);
                                                                if (bzlb.save(zlto, zlto.Id, m_konfig.einst.mandantid))
                                                                {
                                                                    m_f.insertInList(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})",
                                                                        zls3.GPreis, KontenBean.getSteuersatzFromKonto(m_db, zls3.KontoId), zls3.BelegungId), "Hinweis", 0);
                                                                    bgepostet = true;
                                                                    break;
                                                                }
                                                                else
                                                                    break;// Abbruch bringt ja auch nix!
                                                            }
                                                        }
                                                        else
                                                        {//0-nichts
                                                            if (zlto.Von.CompareTo(zls3.Von) > 0)
                                                                zlto.Von = zls3.Von;
                                                            if (zlto.Bis.CompareTo(zls3.Bis) < 0)
                                                                zlto.Bis = zls3.Bis;

                                                            zlto.GPreis += zls3.GPreis;
                                                            zlto.EPreis += zls3.EPreis;
                                                            if (bzlb.save(zlto, zlto.Id, m_konfig.einst.mandantid))
                                                            {
                                                                m_f.insertInList(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})",
                                                                                    zls3.GPreis, KontenBean.getSteuersatzFromKonto(m_db, zls3.KontoId), zls3.BelegungId), "Hinweis", 0);
                                                                bgepostet = true;
                                                                break;
                                                            }
                                                            else
                                                                break;// Abbruch bringt ja auch nix!
                                                        }
                                                    }
                                                }
                                            }
                                            // As for the other buckets, a failed update or an
                                            // unmatched position leads to a new row here.
                                            if (!bgepostet)
                                            {
                                                if (bzlb.save(zls3, m_konfig.einst.mandantid))
                                                {
                                                    m_f.insertInList(String.Format("Umsatz {0:0.00} € mit Steuersatz {1}% gebucht (Belegung Id: {2})", zls3.GPreis,
                                                        KontenBean.getSteuersatzFromKonto(m_db, zls3.KontoId), zls3.BelegungId), "Hinweis", 0);
                                                }
                                            }
                                        }
                                        
                                        // The confirmation is built after all buckets are handled,
                                        // even when a save returned false. The results of the
                                        // individual saves appear only in the form's log.
                                        confirm.ClassName = "Confirm";
                                        confirm.ErrorCode = ERROR_CODE_ERFOLGREICH;
                                        confirm.ErrorText = "";
                                        m_f.insertInList("Transaktion in Kasse als erfolgreich bestätigt", "Transaktion erfolgreich", 0);
                                    }
                                }
                                else
                                {
                                    // Any telegram that none of the ClassName tests matched ends
                                    // here with 106.
                                    confirm.ErrorCode = ERROR_CODE_ÍNVALID_CLASSNAME;
                                    confirm.ErrorText = "Fehler in Kommunikation: Classname fehlt oder ist nicht bekannt!";
                                    m_f.insertInList(confirm.ErrorText, "Fehler", 1);
                                }
                                
                                // Details and the invalid-class branch fill only confirm, so their
                                // reply goes out here. Each handled telegram gets exactly one
                                // reply.
                                if (jsonResult.Length == 0)//Information, GuestSearch und RequestReply haben schon geantwortet
                                {
                                    jsonResult = JsonConvert.SerializeObject(confirm);
                                    Send(handler, jsonResult);
                                }
                            }
                        }
                        // etwaigen STX (2) und ETX (3) aus dem accumulierten SB löschen
                        state.sb.Remove(0, sLastCmd.Length + 1);
                    }

                }
                else//Kasse hat die Verbindung geschlossen
                    throw new SocketException((int)SocketError.Shutdown);
                Thread.Sleep(200);//schlafen legen damit nicht alles zuspammed!
                // The next receive is posted only after the whole buffer has been worked through.
                // A connection therefore never has two reads pending, and its telegrams are
                // handled in the order they arrive.
                handler.BeginReceive(state.buffer, 0, 4096, 0, new AsyncCallback(ReadCallback), state); //Signal to resume listening
            }
            catch (SocketException)
            {
                // Reached when the peer closes (a zero-byte read) or on a socket error. The socket
                // is shut down and closed, the count is lowered, and the state is removed by its
                // client id.
                handler.Shutdown(SocketShutdown.Both);
                handler.Close();
                handler = null;
                m_dClientCount--;

                // Remove Client from the ArrayList
                for (int i = 0; i < m_arrClientStates.Count; i++)
                {
                    // Entries are matched by client id, not by reference to the state object.
                    if (((StateObject)m_arrClientStates[i]).m_dClientId == state.m_dClientId)
                        m_arrClientStates.RemoveAt(i);
                }
            }
            catch (ObjectDisposedException)//wird gern geworfen, wenn Vectron (DeviceConfi) wegen Fehler einen neue Transaktion bzw. Verbindung öffnet
            {
                // Shutdown may itself throw ObjectDisposedException on a socket that is already
                // disposed. That exception is ignored, and Close still runs in the finally block.
                try
                {
                    try
                    {
                        handler.Shutdown(SocketShutdown.Both);
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }
                finally
                {
                    handler.Close();
                    handler = null;
                }
                // The cleanup matches the SocketException path: the count is lowered and the state
                // is removed by its client id.
                m_dClientCount--;

                // Remove Client from the ArrayList
                for (int i = 0; i < m_arrClientStates.Count; i++)
                {
                    if (((StateObject)m_arrClientStates[i]).m_dClientId == state.m_dClientId)
                        m_arrClientStates.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Send data to client framed with STX and ETX
        /// </summary>
        /// <param name="handler"></param>
        /// <param name="data"></param>
        private void Send(Socket handler, String data)
        {
            // Frames the text as STX, then the payload bytes, then ETX, using the same
            // Encoding.Default that decodes incoming data. For example, "{}" becomes the four
            // bytes 02 7B 7D 03.
            byte[] byteData = Encoding.Default.GetBytes(data.ToString());
            // The array is two bytes longer than the payload, leaving room for the two framing
            // bytes.
            byte[] reply = new byte[byteData.Length + 2];
            reply[0] = Convert.ToByte(2);
            for (int i = 0; i < byteData.Length; i++)
                reply[i + 1] = byteData[i];
            reply[reply.Length - 1] = Convert.ToByte(3);
            try
            {
                // Send failures on a closed or disposed socket are swallowed here, and the reply
                // is then lost without any notice.
                handler.BeginSend(reply, 0, reply.Length, 0, new AsyncCallback(SendCallback), handler);
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// End call back instance
        /// </summary>
        /// <param name="ar"></param>
        private void SendCallback(IAsyncResult ar)
        {
            // Completes the asynchronous send started in Send. Any error is shown as a message box
            // with its stack trace.
            try
            {
                // Retrieve the socket from the state object
                Socket handler = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device
                handler.EndSend(ar);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.StackTrace);
            }
        }
    }
}
