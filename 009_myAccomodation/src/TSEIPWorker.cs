/*
 * Runs a TCP server that takes length-framed text requests from clients, dispatches them by a
 * command word and answers in the same framed format. StartListening binds a listener and loops on
 * asynchronous accepts, and allDone lets each AcceptCallback release the loop for the next accept.
 * Each accepted socket gets its own TSEStateObject and a chain of ReadCallback calls that re-arms
 * the receive after every chunk. ReadCallback rebuilds a frame from the five-character length
 * field and '#' marker, splits the payload at '|' into command and data, drives the transaction
 * calls on m_f.ttd and replies with a MSGDATA line, a QR code image or TRANSDATA text. Client
 * states are kept in m_f.m_htClientStates under the request's client field, so sendAlive and
 * sendCloseInformation can reach a socket later, and entries are dropped when that connection
 * closes or fails.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Text;
using System.IO;
using System.Data;

using System.Net.Sockets;
using System.Net;
using System.Linq;

namespace myAccomodation
{
    /// <summary>
    /// Holds the listening socket, the accept loop's signal and cancel flag, and a client counter;
    /// these are shared between the listening thread and the socket callbacks, which run on pool
    /// threads.
    /// </summary>
    class TSEIPWorker
    {

        /// <summary>
        /// Reset before each BeginAccept and set at the start of AcceptCallback; StartListening
        /// blocks on it, so one accept is outstanding at a time.
        /// </summary>
        public ManualResetEvent allDone = new ManualResetEvent(false);
        /// <summary>
        /// Set by StopListening or setListenCancel. The accept loop checks it after each wake-up,
        /// and AcceptCallback checks it before taking the connection, so a cancel lets the last
        /// pending accept finish without starting a new session.
        /// </summary>
        public bool m_bCancelListenMode;

        // Port Number
        private int m_dPort = 2011;

        /// <summary>
        /// Incremented for each connection taken in AcceptCallback, and decremented when
        /// ReadCallback sees a closed connection, a socket error or a disposed socket.
        /// </summary>
        public int m_dClientCount = 0;
        /// <summary>
        /// Receives every log line through addEvent and owns ttd, which carries out the transaction
        /// steps, and m_htClientStates, the table of connected clients keyed by client field.
        /// </summary>
        TSEService m_f;
        EventHandler m_dxseh;

        /// <summary>
        /// Created once per StartListening call; StopListening closes it and sets it to null, which
        /// the retry loop checks before binding again.
        /// </summary>
        Socket listener;

        /// <summary>
        /// ipport replaces the default port, and StartListening binds to it later, so the port is
        /// fixed once the worker is built.
        /// </summary>
        public TSEIPWorker(TSEService f, EventHandler dxseh, int ipport)
        {
            m_f = f;
            m_dxseh = dxseh;
            m_dPort = ipport;
        }

        /// <summary>
        /// Blocks the calling thread until cancelled or until three bind-and-listen attempts have
        /// ended, so it is run on its own thread. Each attempt binds to all local IPv4 interfaces
        /// on m_dPort. A thrown exception is logged and, unless listening was cancelled, followed
        /// by a two-second pause before the next attempt.
        /// </summary>
        public void StartListening()
        {

            byte[] bytes = new Byte[1024];

            // Establish the local endpoint for the socket.
            IPHostEntry ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());
            // Listening starts only when the host name resolves to at least one address, although
            // the socket itself binds to IPAddress.Any; with an empty list the method returns
            // without listening.
            if (ipHostInfo.AddressList.Length > 0)
            {
                IPAddress ipAddress = ipHostInfo.AddressList[0];
                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, m_dPort);

                // InterNetwork limits the listener to IPv4, which matches IPAddress.Any in the
                // endpoint.
                listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // Up to three attempts. For example, a Bind that fails because the port is in use
                // is logged, waits 2000 ms and tries again; after the third failure the method
                // returns.
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        // Once StopListening has set the listener to null, later iterations skip
                        // binding, so a normal exit from the accept loop ends without another
                        // attempt.
                        if (listener != null)
                        {

                            // Bind and Listen run at the start of each attempt; the backlog of 10
                            // bounds how many connections the operating system queues before they
                            // are accepted.
                            listener.Bind(localEndPoint);
                             // Listen
                            listener.Listen(10);

                            // Start an asynchronous socket to listen for connections.
                            do
                            {
                                // Resetting before BeginAccept makes WaitOne block until this
                                // accept's callback has run, even when that callback completes
                                // right away.
                                allDone.Reset();

                                // The listener is passed as AsyncState, so AcceptCallback calls
                                // EndAccept on that socket and not on the field, which
                                // StopListening may already have set to null.
                                listener.BeginAccept(new AsyncCallback(AcceptCallback), listener);

                                // Wait until a connection is made before continuing.
                                allDone.WaitOne();

                            } while (!m_bCancelListenMode);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in bind, listen or the accept loop ends up here, and its
                        // full text goes to the event log as an error.
                        m_f.addEvent(ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
                        // A cancelled listener ends the retries at once instead of sleeping and
                        // binding again.
                        if (m_bCancelListenMode)
                            break;
                        Thread.Sleep(2000);
                    }


                }
            }

        }

        /// <summary>
        /// Sets the cancel flag before closing, so AcceptCallback treats the accept that the close
        /// completes as a shutdown, and the accept loop then leaves.
        /// </summary>
        public void StopListening()
        {
            m_bCancelListenMode = true;
            // Closing completes the pending BeginAccept, which runs AcceptCallback and releases
            // the WaitOne in StartListening.
            listener.Close();

            listener = null;
        }

        /// <summary>
        /// Only sets the flag: the pending accept stays open, and the next incoming connection
        /// releases the loop in StartListening without being taken into a session.
        /// </summary>
        public void setListenCancel()
        {
            m_bCancelListenMode = true;
        }

        /// <summary>
        /// Runs for each completed accept, including the one completed by closing the listener. It
        /// signals allDone first, so the accept loop can post the next BeginAccept while this
        /// connection is set up; when cancelled it skips EndAccept entirely.
        /// </summary>
        public void AcceptCallback(IAsyncResult ar)
        {
            allDone.Set();


            if (!m_bCancelListenMode)
            {
                // Get the socket that handles the client request.
                Socket listener = (Socket)ar.AsyncState;
                // EndAccept returns the new connection's socket. Each connection gets its own
                // TSEStateObject, which carries the receive buffer and the frame progress through
                // the chain of ReadCallback calls.
                Socket handler = listener.EndAccept(ar);

                // Create the state object.
                TSEStateObject state = new TSEStateObject();
                state.workSocket = handler;

                try
                {
                    // Starts the first read into state.buffer; each ReadCallback starts the next
                    // one, so one receive is pending per connection until it closes.
                    handler.BeginReceive(state.buffer, 0, TSEStateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
                }
                catch (SocketException e)
                {
                    // A failure to start reading is logged, and the counter below is still
                    // incremented for this connection.
                    m_f.addEvent(e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }

                m_dClientCount++;
            }
        }


        /// <summary>
        /// Casts sender to TSEStateObject and reads its socket; any other sender type raises
        /// InvalidCastException.
        /// </summary>
        public void backFromAsyncWS(object sender, EventArgs e)
        {
            TSEStateObject tso = (TSEStateObject)sender;
            Socket handler = tso.workSocket;
        }

        /// <summary>
        /// Handles each received chunk. It rebuilds a framed message across reads and, once the
        /// frame is complete, decodes it, runs the command and replies on the same socket, then
        /// re-arms the receive after a 200 ms pause. A zero-byte read closes the connection; socket
        /// errors and disposal close it and remove the client entry.
        /// </summary>
        public void ReadCallback(IAsyncResult ar)
        {
            String content = string.Empty;
            String sHeader = string.Empty;
            


            // Retrieve the state object and the handler socket
            // from the asynchronous state object.
            TSEStateObject state = (TSEStateObject)ar.AsyncState;
            Socket handler = state.workSocket;
            try
            {

                // Read data from the client socket. 
                int bytesRead = handler.EndReceive(ar);

                if (bytesRead > 0)
                {
                    // A rest2read of zero means no frame is in progress, so this chunk has to
                    // start a new one; a non-zero value sends the chunk to the continuation
                    // branch.
                    if (state.buffer.Length > 6 && state.rest2read == 0)
                    {
                        // The frame header is five length characters followed by '#', e.g.
                        // "00016#" ahead of a 10-byte payload. A first chunk without '#' at index
                        // 5 is ignored.
                        if (state.buffer[5].Equals((Byte)('#')))
                        {
                            // nur im ersten Paket daran denken
                            Byte[] btmp = new Byte[5];
                            Buffer.BlockCopy(state.buffer, 0, btmp, 0, 5);
                            int lenbuffer;
                            // The length counts the six header bytes too, so values below 6 and
                            // non-numeric fields are rejected, and so is a first chunk shorter
                            // than six bytes.
                            if (bytesRead >= 6 && int.TryParse(Util.ByteArrayToString(btmp), out lenbuffer) && lenbuffer >= 6)
                            {
                                // Worked example: a header length of 2000 and a first chunk of
                                // 1024 bytes leave 976 bytes to read. The payload buffer holds
                                // 1994 bytes and 1018 of them are copied now; a 976-byte second
                                // chunk then fills offsets 1018 to 1993 and brings rest2read to 0.
                                state.rest2read = Math.Max(0, lenbuffer - bytesRead);

                                //der Header wird weggelassen
                                state.gesamtbuffer = new Byte[lenbuffer - 6];
                                // Math.Min keeps a first chunk that also holds bytes beyond this
                                // frame from copying more than the frame's payload; those extra
                                // bytes are not processed.
                                int nFirst = Math.Min(bytesRead, lenbuffer) - 6;
                                Buffer.BlockCopy(state.buffer, 6, state.gesamtbuffer, 0, nFirst);
                                state.gesamtbuffer_offset = nFirst;
                            }
                            else
                            {
                                // Resetting here leaves no frame in progress, so the next chunk is
                                // again parsed as a header.
                                state.rest2read = 0;
                                state.gesamtbuffer = null;
                                m_f.addEvent("Ungültige Längenangabe im Header erhalten", System.Diagnostics.EventLogEntryType.Error);
                            }

                        }
                    }
                    else
                    {
                        // Copies at most the space left in the payload buffer, so a chunk that
                        // overshoots the announced length cannot write past it; rest2read is
                        // clamped at 0 for the same case.
                        int nCopy = Math.Min(bytesRead, state.gesamtbuffer.Length - state.gesamtbuffer_offset);
                        Buffer.BlockCopy(state.buffer, 0, state.gesamtbuffer, state.gesamtbuffer_offset, nCopy);
                        state.gesamtbuffer_offset += nCopy;
                        state.rest2read = Math.Max(0, state.rest2read - bytesRead);

                    }
                    // A frame is dispatched only once its last byte has arrived and a payload
                    // buffer exists; clearing the buffer right after keeps the same frame from
                    // being handled again.
                    if (state.rest2read <= 0 && state.gesamtbuffer != null)
                    {
                        // Requests are decoded with Encoding.Default, while SendCmd encodes
                        // replies as UTF-8.
                        content = Encoding.Default.GetString(state.gesamtbuffer, 0, state.gesamtbuffer.Length);
                        state.gesamtbuffer = null;
                        // Text before the first '|' is the command, and the second part, if there
                        // is one, becomes content. "GET_QRCODE" alone leaves content equal to the
                        // command, and "BELEG_START|a$b$c" gives content "a$b$c". Anything after a
                        // second '|' is not used.
                        string[] sTeilInfos = content.Split('|');
                        if (sTeilInfos.Length > 1)
                        {
                            content = sTeilInfos[1];
                        }
                        else
                        {
                            content = sTeilInfos[0];
                        }

                        // QRCODE_TEST answers with a newly created QR code image as JPEG bytes in
                        // one frame. A bare command passes the length check, because content then
                        // holds the command text.
                        if (sTeilInfos[0].Equals("QRCODE_TEST"))
                        {
                            if (content.Length > 2)
                            {
                                m_f.addEvent($"Erstelle TEST QRCode", System.Diagnostics.EventLogEntryType.Information);
                                MemoryStream ms = new MemoryStream();

                                 m_f.ttd.createQRCode().Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                                byte[] ba = ms.ToArray();
                                m_f.addEvent("Größe TEST Grafik: " + ba.Length.ToString(), System.Diagnostics.EventLogEntryType.Information);
                                // The image bytes go straight into Send without a text prefix, so
                                // the client receives only the frame header and the JPEG data.
                                Send(state.workSocket, ba);
                                m_f.addEvent("TEST QRCode gesendet", System.Diagnostics.EventLogEntryType.Information);

                            }
                        }
                        else if (sTeilInfos[0].Equals("GET_QRCODE"))
                        {
                            // GET_QRCODE sends the last stored code and calls getLastQRCode twice,
                            // once for the null check and once to save it. With no stored code
                            // only an error is logged and nothing is sent back.
                            if (m_f.ttd.getLastQRCode() != null)
                            {
                                MemoryStream ms = new MemoryStream();
                                m_f.ttd.getLastQRCode().Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                                byte[] ba = ms.ToArray();
                                m_f.addEvent("Größe Grafik: " + ba.Length.ToString(), System.Diagnostics.EventLogEntryType.Information);
                                Send(state.workSocket, ba);
                                m_f.addEvent("QRCode gesendet", System.Diagnostics.EventLogEntryType.Information);
                            }
                            else
                            {
                                m_f.addEvent("QRCODE nicht vorhanden", System.Diagnostics.EventLogEntryType.Error);
                            }
                        }
                        else if (sTeilInfos[0].Equals("GET_TRANSDATA"))
                        {
                            // GET_TRANSDATA replies with "TRANSDATA|" plus the text of the last
                            // transaction data; without stored data no reply is sent.
                            if (m_f.ttd.getLastTransData() != null)
                            {
                                SendCmd(state.workSocket, "TRANSDATA|" + m_f.ttd.getLastTransData().getString());
                                m_f.addEvent("Transaktionsdaten gesendet", System.Diagnostics.EventLogEntryType.Information);
                            }
                            else
                            {
                                m_f.addEvent("Transaktionsdaten nicht vorhanden", System.Diagnostics.EventLogEntryType.Error);
                            }
                        }

                        else if (sTeilInfos[0].Equals("SONST_VORGANG"))
                        {
                            {
                                // SONST_VORGANG payload: hash$date$client, then fields 3 to 6,
                                // which are joined with '_' for finishTransaction. For example
                                // "X", "5", "12,50" and "2" give "X_5_12,50_2". With three fields
                                // or fewer nothing is started and no reply is sent.
                                bool bSuccess = false;

                                m_f.addEvent("Daten erhalten: " + content, System.Diagnostics.EventLogEntryType.Information);

                                string[] sData = content.Split('$');

                                state.m_sHash = getPart(sData, 0);
                                state.m_sDatum = getPart(sData, 1);
                                state.m_sClient = getPart(sData, 2);

                                if (sData.Length > 3)
                                {
                                    // Field 3 is read by direct indexing under the length check
                                    // above; fields 4 to 6 go through getPart and become empty
                                    // when missing.
                                    string sVorgangsInfo = sData[3];
                                    string sWartenZeit = getPart(sData, 4);
                                    string sPreist = getPart(sData, 5);
                                    string sReisende = getPart(sData, 6);

                                    string sVorgangsdaten = sVorgangsInfo + "_" + sWartenZeit + "_" + sPreist + "_" + sReisende;


                                    // A first request initialises with the client field. If that
                                    // fails, bInited stays false and the request falls through to
                                    // the failure reply below.
                                    if (!m_f.ttd.bInited)
                                    {
                                        m_f.ttd.doInit(state.m_sClient);
                                    }

                                    if (m_f.ttd.bInited)
                                    {
                                        // initLastQRCode runs before each new transaction here, as
                                        // it does before the finishes in STORNO_BELEG and
                                        // BELEG_FINISH.
                                        m_f.ttd.initLastQRCode();
                                        bSuccess = m_f.ttd.startTransaction("");
                                        if (bSuccess)
                                        {
                                            m_f.addEvent(string.Format("Start Sonst.Vorgang Transaktion  mit Transaktionsnummer: {0}", m_f.ttd.getTransactionNumber()), System.Diagnostics.EventLogEntryType.Information);
                                        }
                                        else
                                        {
                                            // A failed start is treated as a lost initialisation.
                                            // Init, self-test and setting the time run in that
                                            // order, each only when the step before it succeeded,
                                            // and their results are only logged.
                                            m_f.addEvent("Start  Sonst.Vorgang  Transaktion - fehlgeschlagen, Init muss durchgeführt werden", System.Diagnostics.EventLogEntryType.Error);
                                            m_f.addEvent("Init Vorgang wird durchgeführt - Client: " + state.m_sClient, System.Diagnostics.EventLogEntryType.Information);
                                            if (m_f.ttd.doInit(state.m_sClient))
                                            {
                                                m_f.addEvent("Init Vorgang wurde durchgeführt, beginne mit Self-Test", System.Diagnostics.EventLogEntryType.Information);
                                                if (m_f.ttd.doSelfTest(state.m_sClient))
                                                {
                                                    m_f.addEvent("Self-Test wurde durchgeführt, setze aktuelle Uhrzeit", System.Diagnostics.EventLogEntryType.Information);
                                                    if (m_f.ttd.setTime())
                                                    {
                                                        m_f.addEvent("Uhrzeit wurde gesetzt", System.Diagnostics.EventLogEntryType.Information);
                                                    }
                                                    else
                                                    {
                                                        m_f.addEvent("Fehler beim Setzen der Uhrzeit", System.Diagnostics.EventLogEntryType.Information);
                                                    }
                                                }
                                                else
                                                {
                                                    m_f.addEvent("Fehler beim Self-Test", System.Diagnostics.EventLogEntryType.Error);
                                                }
                                            }
                                            else
                                            {
                                                m_f.addEvent("Fehler beim Init Vorgang", System.Diagnostics.EventLogEntryType.Error);
                                            }
                                        }

                                        // After the recovery steps the start is tried once more,
                                        // provided init left bInited true; finishTransaction runs
                                        // only on a transaction that started.
                                        if (!bSuccess && m_f.ttd.bInited)
                                        {
                                            bSuccess = m_f.ttd.startTransaction("");
                                        }

                                        if (bSuccess)
                                        {
                                            bSuccess = m_f.ttd.finishTransaction(sVorgangsdaten);
                                        }
                                    }

                                    if (bSuccess)
                                    {
                                        m_f.addEvent("Transaction erfolgreich - Sende Freigabe", System.Diagnostics.EventLogEntryType.Information);

                                        // Reply rule shared by the transaction commands: status 1
                                        // with the transaction number on success, otherwise status
                                        // 0 and transaction 0. The hash covers
                                        // client:status:date:number, while the message orders its
                                        // fields as status:client:hash:date:number. For example
                                        // client K1, date D and number 42 give the hash input
                                        // "K1:1:D:42" and the reply "MSGDATA|1:K1:<hash>:D:42".
                                        string sHashString = TSEConstants.getTSEHashValue(string.Format("{0}:{1}:{2}:{3}", state.m_sClient, "1", state.m_sDatum, m_f.ttd.getTransactionNumber()));
                                        SendCmd(state.workSocket, string.Format("MSGDATA|{0}:{1}:{2}:{3}:{4}", "1", state.m_sClient, sHashString, state.m_sDatum, m_f.ttd.getTransactionNumber()));
                                    }
                                    else
                                    {
                                        // getLastError is logged before the failure reply, so the
                                        // cause appears next to the abort message.
                                        m_f.addEvent(m_f.ttd.getLastError(), System.Diagnostics.EventLogEntryType.Error);
                                        m_f.addEvent("Transaction fehlerhaft - Sende Abbruch", System.Diagnostics.EventLogEntryType.Error);

                                        string sHashString = TSEConstants.getTSEHashValue(string.Format("{0}:{1}:{2}:{3}", state.m_sClient, "0", state.m_sDatum, "0"));
                                        SendCmd(state.workSocket, string.Format("MSGDATA|{0}:{1}:{2}:{3}:{4}", "0", state.m_sClient, sHashString, state.m_sDatum, "0"));
                                    }
                                }
                            }
                        }

                        else if (sTeilInfos[0].Equals("INIT_VORGANG"))
                        {
                            {
                                // INIT_VORGANG payload: hash$date$client. With at least three
                                // fields and no current initialisation it runs init, self-test and
                                // setTime in sequence; an already initialised state only logs that
                                // nothing was needed.
                                m_f.addEvent("Daten erhalten: " + content, System.Diagnostics.EventLogEntryType.Information);

                                string[] sData = content.Split('$');

                                state.m_sHash = getPart(sData, 0);
                                state.m_sDatum = getPart(sData, 1);
                                state.m_sClient = getPart(sData, 2);

                                if (sData.Length > 2)
                                {
                                    if (!m_f.ttd.bInited)
                                    {
                                        m_f.addEvent("Init Vorgang wird durchgeführt - Client: " + state.m_sClient, System.Diagnostics.EventLogEntryType.Information);
                                        if (m_f.ttd.doInit(state.m_sClient))
                                        {
                                            m_f.addEvent("Init Vorgang wurde durchgeführt, beginne mit Self-Test", System.Diagnostics.EventLogEntryType.Information);
                                            if (m_f.ttd.doSelfTest(state.m_sClient))
                                            {
                                                m_f.addEvent("Self-Test wurde durchgeführt, setze aktuelle Uhrzeit", System.Diagnostics.EventLogEntryType.Information);
                                                if (m_f.ttd.setTime())
                                                {
                                                    m_f.addEvent("Uhrzeit wurde gesetzt", System.Diagnostics.EventLogEntryType.Information);
                                                }
                                                else
                                                {
                                                    m_f.addEvent("Fehler beim Setzen der Uhrzeit", System.Diagnostics.EventLogEntryType.Error);
                                                }
                                            }
                                            else
                                            {
                                                m_f.addEvent("Fehler beim Self-Test", System.Diagnostics.EventLogEntryType.Error);
                                            }
                                        }
                                        else
                                        {
                                            m_f.addEvent("Fehler beim Init Vorgang", System.Diagnostics.EventLogEntryType.Error);
                                        }
                                    }
                                    else
                                    {
                                        m_f.addEvent("Init Vorgang war nicht nötig", System.Diagnostics.EventLogEntryType.Information);
                                    }
                                }
                                // This reply goes out for every INIT_VORGANG frame, with status 1
                                // and transaction number 0, whatever the outcome of the steps
                                // above or the field count.
                                string sHashString = TSEConstants.getTSEHashValue(string.Format("{0}:{1}:{2}:{3}", state.m_sClient, "1", state.m_sDatum, "0"));
                                SendCmd(state.workSocket, string.Format("MSGDATA|{0}:{1}:{2}:{3}:{4}", "1", state.m_sClient, sHashString, state.m_sDatum, "0"));
                            }
                        }

                        else if (sTeilInfos[0].Equals("STORNO_BELEG"))
                        {
                            // STORNO_BELEG payload: hash$date$client$data. Unlike the other
                            // transaction commands it calls doInit on every request before
                            // starting, and it passes field 3 unchanged to finishTransaction. With
                            // three fields or fewer no reply is sent.
                            bool bSuccess = false;

                            m_f.addEvent("Daten erhalten: " + content, System.Diagnostics.EventLogEntryType.Information);

                            string[] sData = content.Split('$');

                            state.m_sHash = getPart(sData, 0);
                            state.m_sDatum = getPart(sData, 1);
                            state.m_sClient = getPart(sData, 2);

                            if (sData.Length > 3)
                            {
                                string sBelegstorno = sData[3];

                                if (m_f.ttd.doInit(state.m_sClient))
                                {
                                    m_f.ttd.initLastQRCode();
                                    bSuccess = m_f.ttd.startTransaction("");
                                    bSuccess = m_f.ttd.finishTransaction(sBelegstorno);
                                }

                                // The reply depends only on finishTransaction's result, because
                                // that assignment replaces the one from startTransaction.
                                if (bSuccess)
                                {
                                    m_f.addEvent("Transaction erfolgreich - Sende Freigabe", System.Diagnostics.EventLogEntryType.Information);

                                    string sHashString = TSEConstants.getTSEHashValue(string.Format("{0}:{1}:{2}:{3}", state.m_sClient, "1", state.m_sDatum, m_f.ttd.getTransactionNumber()));
                                    SendCmd(state.workSocket, string.Format("MSGDATA|{0}:{1}:{2}:{3}:{4}", "1", state.m_sClient, sHashString, state.m_sDatum, m_f.ttd.getTransactionNumber()));
                                }
                                else
                                {
                                    m_f.addEvent(m_f.ttd.getLastError(), System.Diagnostics.EventLogEntryType.Error);
                                    m_f.addEvent("Transaction fehlerhaft - Sende Abbruch", System.Diagnostics.EventLogEntryType.Error);

                                    string sHashString = TSEConstants.getTSEHashValue(string.Format("{0}:{1}:{2}:{3}", state.m_sClient, "0", state.m_sDatum, "0"));
                                    SendCmd(state.workSocket, string.Format("MSGDATA|{0}:{1}:{2}:{3}:{4}", "0", state.m_sClient, sHashString, state.m_sDatum, "0"));
                                }
                            }
                        }


                        else if (
                            sTeilInfos[0].Equals("BELEG_START") ||
                            sTeilInfos[0].Equals("BELEG_FINISH")  ||
                            sTeilInfos[0].Equals("BELEG_ABBRUCH"))
                        {

                            // bGesamt stays true only when the payload has at least eleven fields,
                            // or three or fewer; only then is the sender's hash compared with the
                            // recomputed one.
                            bool bGesamt = true;

                            // content holds the payload after '|', or the command itself when
                            // there was none, so a bare BELEG_START passes this check as a single
                            // field.
                            if (content.Length > 2)
                            {
                                string sHashData = "";
                                string[] sPakete = content.Split('$');
                                

                                // Field layout: 0 hash, 1 date, 2 client, 3 Belegart, 4 to 7 the
                                // G, V, R and N amounts, then up to three payments, each as type,
                                // amount and currency, at 8 to 10, 11 to 13 and 14 to 16.
                                state.m_sHash = getPart(sPakete, 0);
                                state.m_sDatum = getPart(sPakete, 1);
                                state.m_sClient = getPart(sPakete, 2);

                                if (sPakete.Length > 3)
                                {
                                    state.m_sBelegart = sPakete[3];
                                    state.m_sGBetrag = getPart(sPakete, 4);
                                    state.m_sVBetrag = getPart(sPakete, 5);
                                    state.m_sRBetrag = getPart(sPakete, 6);
                                    state.m_sNBetrag = getPart(sPakete, 7);
                                    state.m_sZahlart1 = getPart(sPakete, 8);
                                    // A missing amount or currency for the first payment falls
                                    // back to "0" or "EUR" and turns off the hash check.
                                    if (sPakete.Length > 9)
                                        state.m_sZBetrag1 = sPakete[9];
                                    else
                                    {
                                        state.m_sZBetrag1 = "0";
                                        bGesamt = false;
                                    }

                                    if (sPakete.Length > 10)
                                        state.m_sWaehrung1 = sPakete[10];
                                    else
                                    {
                                        state.m_sWaehrung1 = "EUR";
                                        bGesamt = false;
                                    }


                                    // The state object is reused for every frame on this
                                    // connection, so the second and third currencies are cleared
                                    // here; BELEG_FINISH later uses a null currency to skip that
                                    // payment.
                                    state.m_sWaehrung2 = null;
                                    state.m_sWaehrung3 = null;

                                    if (sPakete.Length > 11)
                                    {
                                        state.m_sZahlart2 = sPakete[11];
                                        state.m_sZBetrag2 = getPart(sPakete, 12);
                                        state.m_sWaehrung2 = getPart(sPakete, 13);

                                        if (sPakete.Length > 14)
                                        {
                                            state.m_sZahlart3 = sPakete[14];
                                            state.m_sZBetrag3 = getPart(sPakete, 15);
                                            state.m_sWaehrung3 = getPart(sPakete, 16);

                                            // The hash input joins the fields with '$' but appends
                                            // the date with no separator. For example client K1,
                                            // Belegart B, amounts 1 2 3 4, payment Bar 10 EUR and
                                            // date D give "K1$B$1$2$3$4$Bar$10$EURD". It is
                                            // compared with field 0, so it has to match the
                                            // sender's layout exactly.
                                            sHashData = string.Format("{0}${1}${2}${3}${4}${5}${6}${7}${8}${9}${10}${11}${12}${13}${14}{15}", state.m_sClient, state.m_sBelegart, state.m_sGBetrag, state.m_sVBetrag, 
                                                state.m_sRBetrag, state.m_sNBetrag, state.m_sZahlart1, state.m_sZBetrag1, state.m_sWaehrung1,
                                                state.m_sZahlart2, state.m_sZBetrag2, state.m_sWaehrung2,
                                                state.m_sZahlart3, state.m_sZBetrag3, state.m_sWaehrung3, state.m_sDatum);
                                        }
                                        else
                                        {
                                            sHashData = string.Format("{0}${1}${2}${3}${4}${5}${6}${7}${8}${9}${10}${11}{12}", state.m_sClient, state.m_sBelegart, state.m_sGBetrag, state.m_sVBetrag, 
                                                state.m_sRBetrag, state.m_sNBetrag, state.m_sZahlart1, state.m_sZBetrag1, state.m_sWaehrung1,
                                                state.m_sZahlart2, state.m_sZBetrag2, state.m_sWaehrung2, state.m_sDatum);
                                        }
                                    }
                                    else
                                    {
                                        sHashData = string.Format("{0}${1}${2}${3}${4}${5}${6}${7}${8}{9}", state.m_sClient, state.m_sBelegart, state.m_sGBetrag, state.m_sVBetrag, state.m_sRBetrag, 
                                            state.m_sNBetrag, state.m_sZahlart1, state.m_sZBetrag1, state.m_sWaehrung1, state.m_sDatum);
                                    }
                                }
                                else
                                {
                                    // With three fields or fewer only client and date are hashed,
                                    // joined directly.
                                    sHashData = string.Format("{0}{1}", state.m_sClient, state.m_sDatum);
                                }

                                string sHash = TSEConstants.getTSEHashValue(sHashData);
                                
                                // A mismatch, when checked, aborts with a status 0 reply and makes
                                // no transaction call.
                                if (bGesamt && !sHash.Equals(state.m_sHash))
                                {
                                    m_f.addEvent("Hash unstimmig: " + sHash + " <==> " + state.m_sHash + " - sende Abbruch", System.Diagnostics.EventLogEntryType.Error);

                                    string sHashString = TSEConstants.getTSEHashValue(string.Format("{0}:{1}:{2}:{3}", state.m_sClient, "0", state.m_sDatum, "0"));
                                    SendCmd(state.workSocket, string.Format("MSGDATA|{0}:{1}:{2}:{3}:{4}", "0", state.m_sClient, sHashString, state.m_sDatum, "0"));
                                }
                                else
                                {
                                     // A missing initialisation is tried once with the request's
                                     // client field; if it fails, the else branch at the end logs
                                     // getLastError and sends the abort reply.
                                     if (!m_f.ttd.bInited)
                                    {
                                        m_f.ttd.doInit(state.m_sClient);
                                    }

                                    if (m_f.ttd.bInited)
                                    {
                                        bool bSuccess = false;
                                        // BELEG_START only opens a transaction. On failure it runs
                                        // the same init, self-test and setTime recovery as
                                        // SONST_VORGANG.
                                        if (sTeilInfos[0].Equals("BELEG_START"))
                                        {
                                            bSuccess = m_f.ttd.startTransaction("");
                                            if (bSuccess)
                                            {
                                                m_f.addEvent(string.Format("Start Transaktion  mit Transaktionsnummer: {0}", m_f.ttd.getTransactionNumber()), System.Diagnostics.EventLogEntryType.Information);
                                            }
                                            else
                                            {
                                                m_f.addEvent("Start Transaction - fehlgeschlagen, Init muss durchgeführt werden", System.Diagnostics.EventLogEntryType.Warning);
                                                m_f.addEvent("Init Vorgang wird durchgeführt - Client: " + state.m_sClient, System.Diagnostics.EventLogEntryType.Information);
                                                if (m_f.ttd.doInit(state.m_sClient))
                                                {
                                                    m_f.addEvent("Init Vorgang wurde durchgeführt, beginne mit Self-Test", System.Diagnostics.EventLogEntryType.Information);
                                                    if (m_f.ttd.doSelfTest(state.m_sClient))
                                                    {
                                                        m_f.addEvent("Self-Test wurde durchgeführt, setze aktuelle Uhrzeit", System.Diagnostics.EventLogEntryType.Information);
                                                        if (m_f.ttd.setTime())
                                                        {
                                                            m_f.addEvent("Uhrzeit wurde gesetzt", System.Diagnostics.EventLogEntryType.Information);
                                                        }
                                                        else
                                                        {
                                                            m_f.addEvent("Fehler beim Setzen der Uhrzeit", System.Diagnostics.EventLogEntryType.Error);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        m_f.addEvent("Fehler beim Self-Test", System.Diagnostics.EventLogEntryType.Error);
                                                    }
                                                }
                                                else
                                                {
                                                    m_f.addEvent("Fehler beim Init Vorgang", System.Diagnostics.EventLogEntryType.Error);
                                                }
                                                // The retry runs only when bInited is true after
                                                // recovery; if init failed, bSuccess stays false and
                                                // the abort reply follows.
                                                if (m_f.ttd.bInited)
                                                {
                                                    bSuccess = m_f.ttd.startTransaction("");
                                                    if (bSuccess)
                                                    {
                                                        m_f.addEvent(string.Format("Start Transaktion  mit Transaktionsnummer: {0}", m_f.ttd.getTransactionNumber()), System.Diagnostics.EventLogEntryType.Information);
                                                    }
                                                    else
                                                    {
                                                        m_f.addEvent("Start Transaction - fehlgeschlagen", System.Diagnostics.EventLogEntryType.Error);
                                                    }
                                                }
                                            }
                                        }

                                        else if (sTeilInfos[0].Equals("BELEG_ABBRUCH"))
                                        {
                                            // Abort data holds V, R, two fixed 0.00 amounts and N
                                            // between '^' markers, with commas turned into dots.
                                            // For example V 10,00, R 0,00 and N 8,40 give
                                            // "AVBelegabbruch^10.00_0.00_0.00_0.00_8.40^".
                                            string sDaten = string.Format("AVBelegabbruch^{0}_{1}_0.00_0.00_{2}^", state.m_sVBetrag, state.m_sRBetrag, state.m_sNBetrag);

                                            sDaten = sDaten.Replace(",", ".");

                                            m_f.addEvent("Daten für TSE BELEG-ABBRUCH: " + sDaten, System.Diagnostics.EventLogEntryType.Information);
                                            // This branch calls finishTransaction without calling
                                            // startTransaction itself.
                                            bSuccess = m_f.ttd.finishTransaction(sDaten);
                                        }


                                        else if (sTeilInfos[0].Equals("BELEG_FINISH"))
                                        {
                                            
                                            // Uses the same amount block as the abort but is led
                                            // by the Belegart field; the payments are appended
                                            // directly after the closing '^'.
                                            string sDaten = string.Format("{3}^{0}_{1}_0.00_0.00_{2}^",
                                                state.m_sVBetrag, state.m_sRBetrag, state.m_sNBetrag, state.m_sBelegart);
                                            // bar ist immer vor unbar
                                            SortedDictionary<string, SortedDictionary<string, string>> slZahlArtSorter =
                                                new SortedDictionary<string, SortedDictionary<string, string>>();
                                            // Outer keys are payment types and inner keys are
                                            // currencies, with "" standing for euro. The
                                            // SortedDictionary orders the inner entries, so the
                                            // euro entry with its empty key comes before any
                                            // foreign currency of the same type.
                                            SortedDictionary<string, string> slWaehrungSorter = null;

                                            // just for sorting
                                            string sZahlungData = "";
                                            string sWaehrungData = "";

                                            // EUR in any letter case, or the € sign, counts as
                                            // euro and is written as amount:type with no currency;
                                            // other currencies are written as
                                            // amount:type:currency.
                                            if (state.m_sWaehrung1.ToUpper().Equals("EUR") || state.m_sWaehrung1.Equals("€"))
                                            {
                                                sZahlungData = string.Format("{0}:{1}", state.m_sZBetrag1, state.m_sZahlart1);
                                                sWaehrungData = "";
                                            }
                                            else
                                            {
                                                sZahlungData = string.Format("{0}:{1}:{2}", state.m_sZBetrag1, state.m_sZahlart1, state.m_sWaehrung1);
                                                sWaehrungData = state.m_sWaehrung1;
                                            }

                                            // The dictionary is still empty for the first payment,
                                            // so this always takes the else branch and creates the
                                            // first type's group.
                                            if (slZahlArtSorter.ContainsKey(state.m_sZahlart1))
                                            {
                                                slWaehrungSorter = slZahlArtSorter[state.m_sZahlart1];
                                                slWaehrungSorter.Add(sWaehrungData, sZahlungData);
                                            }
                                            else
                                            {
                                                slWaehrungSorter = new SortedDictionary<string, string>();
                                                slWaehrungSorter.Add(sWaehrungData, sZahlungData);
                                                slZahlArtSorter.Add(state.m_sZahlart1, slWaehrungSorter);
                                            }

                                            if (state.m_sWaehrung2 != null && state.m_sWaehrung2.Length > 0)
                                            {
                                                if (state.m_sWaehrung2.ToUpper().Equals("EUR") || state.m_sWaehrung2.Equals("€"))
                                                {
                                                    sZahlungData = string.Format("{0}:{1}", state.m_sZBetrag2, state.m_sZahlart2);
                                                    sWaehrungData = "";
                                                }
                                                else
                                                {
                                                    sZahlungData = string.Format("{0}:{1}:{2}", state.m_sZBetrag2, state.m_sZahlart2, state.m_sWaehrung2);
                                                    sWaehrungData = state.m_sWaehrung2;
                                                }

                                                // A second payment with the same type and currency
                                                // is merged by addBetrag and not added as a new
                                                // entry, because Add would throw on the duplicate
                                                // key.
                                                if (slZahlArtSorter.ContainsKey(state.m_sZahlart2))
                                                {
                                                    slWaehrungSorter = slZahlArtSorter[state.m_sZahlart2];
                                                    if (slWaehrungSorter.ContainsKey(sWaehrungData))
                                                        slWaehrungSorter[sWaehrungData] = addBetrag(slWaehrungSorter[sWaehrungData], state.m_sZBetrag2, sZahlungData);
                                                    else
                                                        slWaehrungSorter.Add(sWaehrungData, sZahlungData);
                                                }
                                                else
                                                {
                                                    slWaehrungSorter = new SortedDictionary<string, string>();
                                                    slWaehrungSorter.Add(sWaehrungData, sZahlungData);
                                                    slZahlArtSorter.Add(state.m_sZahlart2, slWaehrungSorter);
                                                }
                                            }

                                            // The third payment follows the same rules. A null or
                                            // empty third currency skips it, and that includes the
                                            // null set when fewer than fifteen fields arrived.
                                            if (state.m_sWaehrung3 != null && state.m_sWaehrung3.Length > 0)
                                            {
                                                if (state.m_sWaehrung3.ToUpper().Equals("EUR") || state.m_sWaehrung3.Equals("€"))
                                                {
                                                    sZahlungData = string.Format("{0}:{1}", state.m_sZBetrag3, state.m_sZahlart3);
                                                    sWaehrungData = "";
                                                }
                                                else
                                                {
                                                    sZahlungData = string.Format("{0}:{1}:{2}", state.m_sZBetrag3, state.m_sZahlart3, state.m_sWaehrung3);
                                                    sWaehrungData = state.m_sWaehrung3;
                                                }

                                                if (slZahlArtSorter.ContainsKey(state.m_sZahlart3))
                                                {
                                                    slWaehrungSorter = slZahlArtSorter[state.m_sZahlart3];
                                                    if (slWaehrungSorter.ContainsKey(sWaehrungData))
                                                        slWaehrungSorter[sWaehrungData] = addBetrag(slWaehrungSorter[sWaehrungData], state.m_sZBetrag3, sZahlungData);
                                                    else
                                                        slWaehrungSorter.Add(sWaehrungData, sZahlungData);
                                                }
                                                else
                                                {
                                                    slWaehrungSorter = new SortedDictionary<string, string>();
                                                    slWaehrungSorter.Add(sWaehrungData, sZahlungData);
                                                    slZahlArtSorter.Add(state.m_sZahlart3, slWaehrungSorter);
                                                }
                                            }

                                            // jetzt den Zahlungsstring zusammenbauen, baren Zahlungen voran
                                            bool bVorne = true;

                                            // Only the groups keyed exactly "Bar" and "Unbar" are
                                            // written, Bar first, joined by '_'; any other payment
                                            // type is left out. For example Unbar 20,00 EUR, Bar
                                            // 10,00 EUR and Bar 5,00 CHF yield
                                            // "...^10.00:Bar_5.00:Bar:CHF_20.00:Unbar" after the
                                            // comma replacement.
                                            if (slZahlArtSorter.ContainsKey("Bar"))
                                            {
                                                foreach (var vorder in slZahlArtSorter["Bar"])
                                                {
                                                    if (!bVorne)
                                                        sDaten += "_";
                                                    sDaten += vorder.Value;
                                                    bVorne = false;
                                                }
                                            }

                                            if (slZahlArtSorter.ContainsKey("Unbar"))
                                            {
                                                foreach (var hinten in slZahlArtSorter["Unbar"])
                                                {
                                                    if (!bVorne)
                                                        sDaten += "_";
                                                    sDaten += hinten.Value;
                                                    bVorne = false;
                                                }
                                            }
                                            
                                            // Replacing commas turns the decimal commas in every
                                            // amount into dots; amounts merged by addBetrag
                                            // already use a dot.
                                            sDaten = sDaten.Replace(",", ".");
                                            m_f.addEvent("Daten für TSE: " + sDaten, System.Diagnostics.EventLogEntryType.Information);
                                            m_f.ttd.initLastQRCode();
                                            // finishTransaction receives the whole string, and its
                                            // result decides the reply.
                                            bSuccess = m_f.ttd.finishTransaction(sDaten);
                                            if (bSuccess)
                                            {
                                                m_f.addEvent(string.Format("Finish der Transaktion  mit Transaktionsnummer: {0}", m_f.ttd.getTransactionNumber()), System.Diagnostics.EventLogEntryType.Information);
                                            }
                                            else
                                            {
                                                m_f.addEvent("Finish Transaction - fehlgeschlagen", System.Diagnostics.EventLogEntryType.Error);
                                            }
                                        }

                                        // All three BELEG commands share the reply rule described
                                        // at the SONST_VORGANG reply.
                                        if (bSuccess)
                                        {
                                            m_f.addEvent("Transaction erfolgreich - Sende Freigabe", System.Diagnostics.EventLogEntryType.Information);

                                            string sHashString = TSEConstants.getTSEHashValue(string.Format("{0}:{1}:{2}:{3}", state.m_sClient, "1", state.m_sDatum, m_f.ttd.getTransactionNumber()));
                                            SendCmd(state.workSocket, string.Format("MSGDATA|{0}:{1}:{2}:{3}:{4}", "1", state.m_sClient, sHashString, state.m_sDatum, m_f.ttd.getTransactionNumber()));
                                        }
                                        else
                                        {
                                            m_f.addEvent(m_f.ttd.getLastError(), System.Diagnostics.EventLogEntryType.Error);
                                            m_f.addEvent("Transaction fehlerhaft - Sende Abbruch", System.Diagnostics.EventLogEntryType.Error);

                                            string sHashString = TSEConstants.getTSEHashValue(string.Format("{0}:{1}:{2}:{3}", state.m_sClient, "0", state.m_sDatum, "0"));
                                            SendCmd(state.workSocket, string.Format("MSGDATA|{0}:{1}:{2}:{3}:{4}", "0", state.m_sClient, sHashString, state.m_sDatum, "0"));
                                        }
                                    }
                                    else
                                    {
                                        m_f.addEvent("Init fehlgeschlagen - " + m_f.ttd.getLastError(), System.Diagnostics.EventLogEntryType.Error);
                                        m_f.addEvent("Transaction fehlerhaft - Sende Abbruch", System.Diagnostics.EventLogEntryType.Error);

                                        string sHashString = TSEConstants.getTSEHashValue(string.Format("{0}:{1}:{2}:{3}", state.m_sClient, "0", state.m_sDatum, "0"));
                                        SendCmd(state.workSocket, string.Format("MSGDATA|{0}:{1}:{2}:{3}:{4}", "0", state.m_sClient, sHashString, state.m_sDatum, "0"));
                                    }
                                }

                                // Logging and storing the state happen after every BELEG frame
                                // whose content is longer than two characters, whatever the
                                // outcome.
                                m_f.addEvent("Sending OK", System.Diagnostics.EventLogEntryType.Information);

                                // The client field keys the table, so a newer connection that
                                // reports the same client replaces the older entry; sendAlive and
                                // sendCloseInformation then reach this socket.
                                if (m_f.m_htClientStates.ContainsKey(state.m_sClient))
                                    m_f.m_htClientStates.Remove(state.m_sClient);
                                m_f.m_htClientStates.Add(state.m_sClient, state);
                            }
                        }
                        else
                        {
                            // Unknown commands are only logged. content here is the second '|'
                            // part or the whole text, and its Length counts characters, not bytes.
                            StringBuilder sb = new StringBuilder();
                            sb.AppendFormat("Nicht auswertbare Daten erhalten: {0} bytes from socket. Data : {1}", content.Length, content);
                            m_f.addEvent(sb.ToString(), System.Diagnostics.EventLogEntryType.Error);
                        }
                    }
                }
                // A zero-byte read means the peer has shut down, so the socket is closed and no
                // further receive is started.
                if (bytesRead == 0)
                {
                    handler.Close();
                    m_dClientCount--;
                    // The entry is removed only if it still points at this state object, so a
                    // newer connection registered under the same client keeps its entry.
                    if (state.m_sClient != null && m_f.m_htClientStates.ContainsKey(state.m_sClient) && m_f.m_htClientStates[state.m_sClient] == state)
                    {
                        m_f.m_htClientStates.Remove(state.m_sClient);
                        m_f.addEvent($"{state.m_sClient} hat die Verbindung getrennt", System.Diagnostics.EventLogEntryType.Warning);
                    }
                    return;
                }
                // Waits 200 ms before posting the next receive. The next read overwrites
                // state.buffer, which is why payload bytes are copied into gesamtbuffer first.
                Thread.Sleep(200);
                handler.BeginReceive(state.buffer, 0, TSEStateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
            }
            catch (SocketException e)
            {
                // A socket error ends the connection: shutdown failures are ignored, the socket is
                // closed and the counter is decremented.
                m_f.addEvent(e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                try
                {
                    handler.Shutdown(SocketShutdown.Both);
                }
                catch (SocketException)
                {
                }
                handler.Close();
                handler = null;
                m_dClientCount--;

                // Removes the first entry whose stored client field equals this connection's,
                // matching by value and not by object as the zero-byte path does; breaking right
                // after Remove stops the enumeration over the changed table.
                foreach (string sClient in m_f.m_htClientStates.Keys)
                {
                    if (((TSEStateObject)m_f.m_htClientStates[sClient]).m_sClient.Equals(state.m_sClient))
                    {
                        m_f.m_htClientStates.Remove(sClient);
                        m_f.addEvent($"{state.m_sClient} hat die Verbindung getrennt", System.Diagnostics.EventLogEntryType.Warning);
                        break;
                    }
                }
            }
            catch (ObjectDisposedException e)
            {
                // A socket disposed during a read, for example by sendCloseInformation closing it,
                // is handled like a socket error.
                m_f.addEvent(e.ToString(), System.Diagnostics.EventLogEntryType.Error);

                try
                {
                    handler.Shutdown(SocketShutdown.Both);

                }
                catch (ObjectDisposedException)
                {
                }
                finally
                {
                    // Close runs in finally, so it happens even when Shutdown itself reports a
                    // disposed socket.
                    handler.Close();
                    handler = null;
                }
                m_dClientCount--;

                foreach (string sClient in m_f.m_htClientStates.Keys)
                {
                    if (((TSEStateObject)m_f.m_htClientStates[sClient]).m_sClient.Equals(state.m_sClient))
                    {
                        m_f.m_htClientStates.Remove(sClient);
                        m_f.addEvent($"{state.m_sClient} hat die Verbindung getrennt", System.Diagnostics.EventLogEntryType.Warning);
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Returns an empty string for a missing trailing field, e.g. index 4 of a three-field
        /// array, so short payloads do not throw; fields read by direct indexing have explicit
        /// length checks instead.
        /// </summary>
        private static string getPart(string[] parts, int index)
        {
            return index < parts.Length ? parts[index] : string.Empty;
        }

        /// <summary>
        /// A second payment of the same type and currency is added to the first one's amount, as
        /// TSEDataStruct.addZahlung does, so "10.00:Unbar" and 5.00 give "15.00:Unbar". An amount
        /// that is not a number is appended as its own payment instead.
        /// </summary>
        private static string addBetrag(string sZahlung, string sBetrag, string sNeueZahlung)
        {
            // Only the amount before the first ':' is changed, so the type and currency parts are
            // kept; commas are read as decimal points under the invariant culture, e.g.
            // "10,00:Bar" plus "5,00" yields "15.00:Bar".
            string[] sTeile = sZahlung.Split(':');
            double dAlt, dNeu;
            if (double.TryParse(sTeile[0].Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dAlt)
                && double.TryParse(sBetrag.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dNeu))
            {
                sTeile[0] = (dAlt + dNeu).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                return string.Join(":", sTeile);
            }
            // The fallback keeps both payments as separate '_'-joined entries in the one
            // dictionary slot.
            return sZahlung + "_" + sNeueZahlung;
        }

        /// <summary>
        /// Builds "RESULT|" plus the data, encoded with Encoding.Default, and sends it through the
        /// shared framing Send; a null socket sends nothing.
        /// </summary>
        private void SendResult(Socket handler, string data)
        {
            if (handler != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("RESULT|{0}", data);
                Byte[] byteData = Encoding.Default.GetBytes(sb.ToString());
                Send(handler, byteData);
            }
        }

        /// <summary>
        /// Builds header|data, encoded with Encoding.Default, and sends it framed; a null socket
        /// sends nothing.
        /// </summary>
        private void Send(Socket handler, string header, string data)
        {
            if (handler != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0}|{1}", header, data);
                Byte[] byteData = Encoding.Default.GetBytes(sb.ToString());
                Send(handler, byteData);
            }
        }

        /// <summary>
        /// Builds the wire frame: a five-digit total length that includes the six header bytes,
        /// then '#', then the payload. A 10-byte payload goes out as 16 bytes beginning "00016#",
        /// and ReadCallback relies on this count when it subtracts 6.
        /// </summary>
        private void Send(Socket handler, Byte[] data)
        {
            if (handler != null)
            {
                try
                {
                    Byte[] byteData = new Byte[data.Length + 6];
                    Buffer.BlockCopy(Util.StringToByteArray(String.Format("{0:00000}#", byteData.Length)), 0, byteData, 0, 6);
                    Buffer.BlockCopy(data, 0, byteData, 6, data.Length);
                    // Errors while starting the send are swallowed here; errors reported when the
                    // send completes are logged by SendCallback.
                    handler.BeginSend(byteData,0,byteData.Length, 0, new AsyncCallback(SendCallback), handler);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>
        /// Command replies are encoded as UTF-8 before framing.
        /// </summary>
        private void SendCmd(Socket handler, string data)
        {
            if (handler != null)
            {
                Byte[] byteData = System.Text.Encoding.UTF8.GetBytes(data);
                Send(handler, byteData);
            }
        }

        /// <summary>
        /// Completes the send started in Send. Any exception, including one from a socket closed in
        /// the meantime, is logged so it does not escape the pool thread.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket handler = (Socket)ar.AsyncState;
                handler.EndSend(ar);
            }
            catch (Exception e)
            {
                m_f.addEvent(e.ToString(), System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Looks up the connection by its table key, sends MSGSERVERISCLOSING, then waits one
        /// second so the asynchronous send can go out before the socket is shut down and closed.
        /// The table entry is not touched here; the close ends the pending read in ReadCallback,
        /// which removes it.
        /// </summary>
        public void sendCloseInformation(string sIP)
        {
            Socket workSocket = ((TSEStateObject)m_f.m_htClientStates[sIP]).workSocket;

            SendCmd(workSocket, "MSGSERVERISCLOSING");
            System.Threading.Thread.Sleep(1000);
            try
            {
                workSocket.Shutdown(SocketShutdown.Both);
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                workSocket.Close();
            }
            
        }

        /// <summary>
        /// Sends MSGIAMALIVE to the connection stored under sIP. An entry must exist for that key,
        /// since the cast result is used directly.
        /// </summary>
        public void sendAlive(string sIP)
        {
            Socket workSocket = ((TSEStateObject)m_f.m_htClientStates[sIP]).workSocket;

            SendCmd(workSocket, "MSGIAMALIVE");
        }
    }
}
