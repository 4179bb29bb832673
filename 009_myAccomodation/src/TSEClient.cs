/*
 * Exchanges length-framed messages with a TSE server over one TCP socket. The constructor resolves
 * the host, connects to the first reachable IPv4 address and starts an asynchronous receive loop
 * (ReadCallback) that re-arms itself after every read. requestTSE stamps each request with a time
 * token and a hash, sends it through SendData and then polls m_dTSESuccess until ReadCallback sets
 * it or 30 seconds pass. The calling thread and the receive callback share m_dTSESuccess, m_sArt
 * and m_sRand, and the callback also fills transaktionsDaten, byteQRCode and imgQRCode.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Drawing;
using System.IO;
using System.Threading;



namespace myAccomodation
{
    public class TSEClient
    {
        //Der (TCP/IP-) Clientsocket
        private Socket m_socket;
        //Der StateObject des Sockets
        private TSEStateObject m_state;
        //der Server-Port
        private int m_dPort;
        //Ergebnis-Image
        public Image imgQRCode;
        /// <summary>
        /// Raw bytes of the last payload that had neither the MSGDATA nor the TRANSDATA prefix,
        /// kept even when they cannot be decoded into imgQRCode.
        /// </summary>
        public byte[] byteQRCode;
        
        /// <summary>
        /// Replaced by ReadCallback on every TRANSDATA reply, whether or not a GET_TRANSDATA
        /// request is pending.
        /// </summary>
        public TseTransaktionDatenStruct transaktionsDaten;
        
        /// <summary>
        /// Result of the pending request: -1 while waiting, 0 for failure or timeout, 1 for
        /// success; requestTSE resets it and ReadCallback sets it from another thread.
        /// </summary>
        public int m_dTSESuccess = -1;
  
        /// <summary>
        /// Only stored and exposed through Locked; nothing else in this class reads it.
        /// </summary>
        private bool m_bLocked;
        private string sLastError = "";
        private string m_sIP = "";
        //Art und Zeitstempel der laufenden Anfrage
        private string m_sArt = "";
        /// <summary>
        /// Time token of the pending request; ReadCallback accepts a MSGDATA reply only when its
        /// fourth field equals this value.
        /// </summary>
        private string m_sRand = "";

        /// <summary>
        /// Konstruktor, der den clientseitigen Socket initialisiert 
        /// und die Verbindung zu dem als Parameter angegebenen Server herstellt.
        /// </summary>
        /// <param name="ip">Name des Servers im DNS oder dessen IP-Adresse</param>
        /// <param name="port">Port des Servers</param>
        public TSEClient(string ip, int port)
        {
            m_sIP = ip;
            m_dPort = port;
            m_bLocked = false;

            // Create a TCP/IP client socket.
            m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // The bool from Connect2TSE is discarded, so a failed connect shows only in LastError
            // and in m_socket.Connected.
            this.Connect2TSE(ip, port);    
        }
        public bool Locked
        {
            get { return m_bLocked; }
            set { m_bLocked = value; }
        }

        public void setWaiting()
        {
            m_dTSESuccess = -1;
        }
        public void setResult(int dResult)
        {
            m_dTSESuccess = dResult;
        }
        /// <summary>
        /// Returns true while still waiting, i.e. while the result is -1; requestTSE loops on this.
        /// </summary>
        public bool checkResult()
        {
            if (m_dTSESuccess != -1)
                return false;

            return true;
        }

        public string LastError
        {
            get { return sLastError; }
            set { sLastError = value; }
        }

        private bool IsIP4(string IP)
        {
            // The socket is created for InterNetwork, so addresses that fail this IPv4 pattern
            // (such as IPv6 results from DNS) are skipped before connecting.
            return System.Text.RegularExpressions.Regex.IsMatch(IP, @"\b((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$\b");
        }
        /// <summary>
        /// Aufbau der Verbindung
        /// </summary>
        /// <param name="sIP">Name des Servers im DNS oder dessen IP-Adresse</param>
        /// <param name="dPort">Port des Servers</param>
        /// <returns></returns>
        private bool Connect2TSE(string sIP, int dPort)
        {
            string sServerName = sIP;
            
            IPHostEntry namensAufloesung = null;
            IPAddress[] aIPs = null;

            try
            {
                // Both host names and literal addresses go through DNS resolution; any exception
                // here is turned into LastError and a false result.
                namensAufloesung = Dns.GetHostEntry(sServerName);
                if (namensAufloesung != null)
                    if (namensAufloesung.AddressList != null)
                    {
                        // Copies the resolved list; with an empty list the index at [0] throws,
                        // which the general catch below reports.
                        if (namensAufloesung.AddressList.Length > 1)
                        {
                            aIPs = new IPAddress[namensAufloesung.AddressList.Length];

                            for (int i = 0; i < namensAufloesung.AddressList.Length; i++)
                            {
                                aIPs[i] = namensAufloesung.AddressList[i];
                            }
                        }
                        else
                        {
                            aIPs = new IPAddress[1];
                            aIPs[0] = namensAufloesung.AddressList[0];
                        }

                    }
            }
            catch (SocketException e)
            {
                sLastError = "Netzwerkfehler: " + e.Message;
                return false;
            }
            catch (System.Exception e)
            {
                sLastError = "Fehler: " + e.Message;
                return false;
            }
            
            if (aIPs == null)
            {
                sLastError = "Keine Verbindung zum TSE-Server mit Adresse " + sIP + "!";
                return false;
            }
            
            // Counter for the InvalidOperationException retry path below.
            int dTime2wait = 0;
            for (int x = 0; x < aIPs.Length; x++)
            {
                if (!IsIP4(aIPs[x].ToString()))
                {
                    continue;
                }
                try
                {
                    // On success the loop stops at the first IPv4 address that accepts; a
                    // SocketException just records the address in LastError and tries the next
                    // one.
                    m_socket.Connect(aIPs[x], dPort);
                    m_state = new TSEStateObject();
                    m_state.workSocket = m_socket;
                    // Starts the receive loop with a fresh state object; ReadCallback re-arms
                    // itself, so this happens once per connection.
                    m_socket.BeginReceive(m_state.buffer, 0, TSEStateObject.BufferSize, SocketFlags.None,
                            new AsyncCallback(ReadCallback), m_state);
                    break;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    this.LastError = "Keine Verbindung zum TSE-Server mit der Adresse " + aIPs[x].ToString() + "!";
                }
                catch (System.InvalidOperationException ex)
                {
                    this.LastError = "Fehler: " + ex.ToString();
                    // After this error the socket is closed, the code waits two seconds and
                    // restarts resolution and connect on a new socket.
                    m_socket.Close();
                    dTime2wait++;
                    if (dTime2wait < 3)
                    {
                        System.Threading.Thread.Sleep(2000);
                        m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        return Connect2TSE(sIP, dPort);
                    }
                    
                }
                
            }
            // Returns true once addresses were resolved, even if no connection succeeded; SendData
            // checks m_socket.Connected instead.
            return true;
        }        // Connect2TSE

        /// <summary>
        /// Callback-Methode für das Empfangen von Daten.
        /// Hierbei ist darauf zu achtenm dass Daten über mehrere Buffer-Bereiche verteilt 
        /// eintreffen können.
        /// Nach vollständigem Empfang wird das Ergebnis in m_dTSESuccess gesetzt, sofern die Antwort
        /// zur laufenden Anfrage gehört.
        /// </summary>
        /// <param name="ar">AsyncResult des empfangenden Sockets</param>
        private void ReadCallback(IAsyncResult ar)
        {
            String content = String.Empty;
            String msgData = String.Empty;

            TSEStateObject state = (TSEStateObject)ar.AsyncState;
            Socket handler = state.workSocket;
            try
            {
                // Read data from the client socket.
                int bytesRead = handler.EndReceive(ar);
                if (bytesRead > 0)
                {
                    // A read that starts a new frame (rest2read is 0) must carry the 6-byte header
                    // "NNNNN#", whose five digits give the total frame length including the
                    // header.
                    if (bytesRead >= 6 && state.rest2read == 0)
                    {
                        if (state.buffer[5].Equals((byte)'#'))
                        {
                            byte[] lenStr = new byte[5];
                            Buffer.BlockCopy(state.buffer, 0, lenStr, 0, 5);
                            // Example: header "00050#" and a first read of 20 bytes give rest2read
                            // 30, a payload buffer of 44 bytes and 14 payload bytes copied now.
                            state.rest2read = Math.Max(0, int.Parse(Util.ByteArrayToString(lenStr)) - bytesRead);
                            
                            int gesamt = int.Parse(Util.ByteArrayToString(lenStr));

                            state.gesamtbuffer = new byte[gesamt - 6];
                            // Bytes after the frame (a second frame in the same read) are not copied.
                            int nFirst = Math.Min(bytesRead, gesamt) - 6;
                            Buffer.BlockCopy(state.buffer, 6, state.gesamtbuffer, 0, nFirst);
                            state.gesamtbuffer_offset = nFirst;
                        }
                    }
                    else
                    {
                        // Continuation read: in the example the next 30 bytes fill the remaining
                        // 44 - 14 = 30 slots and rest2read drops to 0; the Min keeps surplus bytes
                        // out of the buffer.
                        int nCopy = Math.Min(bytesRead, state.gesamtbuffer.Length - state.gesamtbuffer_offset);
                        Buffer.BlockCopy(state.buffer, 0, state.gesamtbuffer, state.gesamtbuffer_offset, nCopy);
                        state.gesamtbuffer_offset += nCopy;
                        state.rest2read = Math.Max(0, state.rest2read - bytesRead);
                    }

                    
                    // Only a complete frame is decoded; the text check uses the same default
                    // encoding that SendData uses for sending.
                    if (state.rest2read <= 0)
                    {
                        content = System.Text.Encoding.Default.GetString(state.gesamtbuffer, 0, state.gesamtbuffer.Length);
                        if (content.StartsWith("MSGDATA|"))
                        {
                            msgData = content.Replace("MSGDATA|",""); // Entfernen der Prefix
                            string[] sAufgespalten = msgData.Split(':'); //0: RC
                                                                          //1: secKey
                            if (!sAufgespalten[3].Equals(m_sRand))
                            {
                                //späte Antwort einer früheren, abgelaufenen Anfrage
                            }
                            else if (TSEConstants.getTSEHashValue(string.Format("{0}:{1}:{2}:{3}", sAufgespalten[1], sAufgespalten[0], sAufgespalten[3], sAufgespalten[4])).Equals(sAufgespalten[2]))
                            {
                                // Reached only when the hash over fields 1, 0, 3 and 4 equals
                                // field 2; a return code "0" yields 0 and any other code yields 1.
                                m_dTSESuccess = sAufgespalten[0].Equals("0") ? 0 : 1;
                            }
                            else
                            {
                                // A hash mismatch counts as failure.
                                m_dTSESuccess = 0;
                            }
                            
                        }
                        else if (content.StartsWith("TRANSDATA|"))
                        {
                            //Datatrans refreshen
                            transaktionsDaten = TseTransaktionDatenStruct.getData(content.Replace("TRANSDATA|", ""));
                            // Marks success only when the pending request asked for transaction
                            // data; otherwise the data is refreshed silently.
                            if (m_sArt.Equals("GET_TRANSDATA"))
                                m_dTSESuccess = 1;
                        }
                        else
                        {
                            
                            //ein Image empfangen
                            try
                            {
                                // Copied before decoding so the raw bytes stay available even if
                                // Image.FromStream throws.
                                byteQRCode = new byte[state.gesamtbuffer.Length];
                                Buffer.BlockCopy(state.gesamtbuffer, 0, byteQRCode, 0, state.gesamtbuffer.Length);

                                imgQRCode = System.Drawing.Image.FromStream(new System.IO.MemoryStream(state.gesamtbuffer));
                            }
                            catch (System.Exception e)
                            {
                                e.ToString();
                            }
                            finally
                            {
                                // Runs whether or not decoding worked, so a GET_QRCODE request
                                // reports success even when imgQRCode was not updated.
                                if (m_sArt.Equals("GET_QRCODE"))
                                    m_dTSESuccess = 1;
                            }
                        }

                    }
                }
                // Pauses 200 ms, then re-arms the receive on the same state object, which also
                // keeps rest2read and the partial payload between reads. A SocketException or
                // ObjectDisposedException ends the loop, because no new receive is started.
                System.Threading.Thread.Sleep(200);
                //rekursiv 
                handler.BeginReceive(state.buffer, 0, TSEStateObject.BufferSize, 0,
                    new AsyncCallback(ReadCallback), state);
            }
            catch (SocketException)
            {
                //Ignorieren!
            }
            catch (ObjectDisposedException)
            {
            }

        }            // ReadCallback

        /// <summary>
        /// Holt Daten aus der TSE
        /// </summary>
        /// <param name="art">Art der Datenstruktur:<br />
        /// *TSE_DATA: Datenstruktur für eine Transaktermination<br />
        /// *TSE_SONST: Datenstruktur für eine sonstiger Buchung(Zahlungsein-/ausgang)<br />
        /// *TSE_STAMM: Datenstruktur für Grundinformationen zum Beleg<br />
        /// *TSE_UST: Datenstruktur für Informationen der TSE zu den Ust-Sätzen</param>
        /// <param name="data">die Nutzdaten als ;-getrennter String</param>
        /// <returns></returns>
        public bool requestTSE(string art, string data)
        {
            // Builds a 14-digit token from year, month, day, hour, minute and second; the server
            // echoes it back and ReadCallback uses it to match the reply.
            string sRand = String.Format("{0:0000}{1:00}{2:00}{3:00}{4:00}{5:00}",
                                            DateTime.Now.Year,
                                            DateTime.Now.Month,
                                            DateTime.Now.Day,
                                            DateTime.Now.Hour,
                                            DateTime.Now.Minute,
                                            DateTime.Now.Second);
            // The sign key is the hash of the payload followed by the token.
            string sSignKey = TSEConstants.getTSEHashValue(data + sRand);
            DateTime dtMax = DateTime.Now.AddSeconds(30);
            // Art and token are stored before sending so that a reply arriving right away can
            // already be matched by ReadCallback.
            m_sArt = art;
            m_sRand = sRand;
            this.setWaiting();
                             
                              // Wire text is "art|signKey$token$data"; SendData adds the length
                              // header.
                              SendData(string.Format("{0}|{1}${2}${3}", 
                                        art, sSignKey, sRand, data));
                              // Polls every 100 ms; after the 30-second deadline the result is
                              // forced to 0 and the call returns false.
                              while (this.checkResult())
                              {
                                  if (dtMax.CompareTo(DateTime.Now) < 0)
                                  {
                                      m_dTSESuccess = 0;
                                      break;
                                  }
                                  System.Threading.Thread.Sleep(100);
                              }
            // Only a result of 1 counts as success; 0 comes from failure, a hash mismatch or a
            // timeout.
            return (m_dTSESuccess == 1);
        }

        /// <summary>
        /// Daten zum Server senden
        /// </summary>
        /// <param name="sToSend">der zu sendende Request</param>
        /// <returns></returns>
        private int SendData(string sToSend)
        {
            int dResult = 0;

            // Tries one reconnect through Connect2TSE; if it fails, nothing is sent and 0 is
            // returned.
            if (!m_socket.Connected)
            {
                Connect2TSE(m_sIP, m_dPort);
            }
            if (m_socket.Connected)
            {
                // Convert the string data to byte data using the default encoding.
                byte[] aByteData = System.Text.Encoding.Default.GetBytes(sToSend);

                try
                {
                    //Zuerst die Länge der Nachricht in den ersten 6 Bytes senden
                    byte[] sendData = new byte[aByteData.Length + 6];
                    // The length in the header includes the header itself: a 10-byte payload gives
                    // 16 bytes sent, with the prefix "00016#".
                    Buffer.BlockCopy(Util.StringToByteArray(string.Format("{0:00000}#", sendData.Length)), 0, sendData, 0, 6);
                    Buffer.BlockCopy(aByteData, 0, sendData, 6, aByteData.Length);

                    // Returns the number of bytes Socket.Send reports; a SocketException is
                    // swallowed and leaves the result at 0.
                    dResult = m_socket.Send(sendData);
                }
                catch (SocketException ex)
                {
                    ex.ToString();
                }
            }
            return dResult;

        }        // SendData




    }
}
