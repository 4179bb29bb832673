/*
 * Drives the TSE service through the shared TseUmgebung fixture and checks what is stored and what
 * the QR code holds, for payments, their reversals and cash movements. Some tests instead write
 * length-prefixed frames to the service over raw sockets. Others start a scripted loopback
 * listener that feeds TSEClient crafted replies. Every frame begins with its total byte length as
 * five zero-padded digits and a '#', and that length includes those six header bytes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using myAccomodation;
using Xunit;

namespace Tse.Tests
{
    /// <summary>
    /// Signing through the TSE service as the cash desk does it: Zahlung.cs (payment and its
    /// reversal) and KontenSalden.cs (cash movement) send their requests with TSEClient and store
    /// the transaction in tseTransaktionen.
    /// </summary>
    public class SignierenTests : IClassFixture<TseUmgebung>
    {
        private readonly TseUmgebung u;

        public SignierenTests(TseUmgebung umgebung)
        {
            u = umgebung;
        }

        /// <summary>
        /// Loads the JPEG bytes as a bitmap and looks only for QR codes; a picture without a
        /// readable code makes Decode return null, so the test fails with an exception.
        /// </summary>
        private static string qrText(byte[] jpeg)
        {
            using (Bitmap b = new Bitmap(new MemoryStream(jpeg)))
            {
                ZXing.BarcodeReader leser = new ZXing.BarcodeReader();
                leser.Options.PossibleFormats = new[] { ZXing.BarcodeFormat.QR_CODE };
                return leser.Decode(b).Text;
            }
        }

        [Fact]
        public void ZahlungWirdSigniertUndGespeichert()
        {
            TSEClient tc = new TSEClient("127.0.0.1", u.Einstellung.IPPort);

            TSETransaktionenStruct t = u.SigniereBeleg(tc, 230.00, 36.72, 193.28, "Bar");

            Assert.Equal(TseUmgebung.CLIENT, t.ClientId);
            // Trace for 230.00 gross: the 36.72 VAT goes in the first of the five underscore
            // fields, RBetrag's 0 and two more zeros follow, and the net 193.28 comes last. The
            // gross 230.00 follows the '^' and the payment type follows the ':'.
            Assert.Equal("Beleg^36.72_0.00_0.00_0.00_193.28^230.00:Bar", t.ProcessData);
            Assert.Equal("ecdsa-plain-SHA384", t.SignatureAlg);
            Assert.True(ulong.Parse(t.TransaktionsNummer) > 0);
            Assert.NotEqual("", t.Signatur);
            Assert.Equal(u.Service.ttd.getWorm().Info().getPublicKey(), t.PublicKey);
            // The QR text opens with version, client, process type, process data, transaction
            // number and signature counter, and closes with the signature and the public key; the
            // timestamps in between are not checked.
            Assert.StartsWith(string.Format("V0;{0};Kassenbeleg-V1;{1};{2};{3};", TseUmgebung.CLIENT, t.ProcessData, t.TransaktionsNummer, t.SignaturCounter), qrText(t.QRCode));
            Assert.EndsWith(";" + t.Signatur + ";" + t.PublicKey, qrText(t.QRCode));
        }

        [Fact]
        public void ZweiKartenzahlungenUndDanachEineBarzahlung()
        {
            TSEClient tc = new TSEClient("127.0.0.1", u.Einstellung.IPPort);
            // a till that sends two card payments in EUR (Zahlung.cs adds them up itself)
            Assert.True(tc.requestTSE("BELEG_START", u.Einstellung.ClientId));
            // A raw BELEG_FINISH with two Unbar payments of 100.00 and 19.00 EUR, built by hand
            // instead of through TSEDataStruct.
            Assert.True(tc.requestTSE("BELEG_FINISH", u.Einstellung.ClientId + "$Beleg$119.00$19.00$0.00$100.00$Unbar$100.00$EUR$Unbar$19.00$EUR"));
            TSETransaktionenStruct zwei = u.HoleTransaktion(tc);
            // then, on the same connection, a receipt with one payment
            TSETransaktionenStruct eine = u.SigniereBeleg(tc, 230.00, 36.72, 193.28, "Bar");

            // The two card payments show up as a single Unbar entry under the receipt total of
            // 119.00.
            Assert.Equal("Beleg^19.00_0.00_0.00_0.00_100.00^119.00:Unbar", zwei.ProcessData);
            Assert.Equal("Beleg^36.72_0.00_0.00_0.00_193.28^230.00:Bar", eine.ProcessData);
        }

        [Fact]
        public void StornoWirdAlsNeueTransaktionSigniert()
        {
            TSEClient tc = new TSEClient("127.0.0.1", u.Einstellung.IPPort);
            TSETransaktionenStruct zahlung = u.SigniereBeleg(tc, 119.00, 19.00, 100.00, "Unbar");

            // Zahlung.cs storno: the same totals and payments negated.
            TSETransaktionenStruct storno = u.SigniereBeleg(tc, -119.00, -19.00, -100.00, "Unbar");

            Assert.Equal("Beleg^-19.00_0.00_0.00_0.00_-100.00^-119.00:Unbar", storno.ProcessData);
            // A reversal is not a change to the earlier transaction: it gets the very next
            // transaction number and a signature of its own.
            Assert.Equal(ulong.Parse(zahlung.TransaktionsNummer) + 1, ulong.Parse(storno.TransaktionsNummer));
            Assert.True(ulong.Parse(storno.SignaturCounter) > ulong.Parse(zahlung.SignaturCounter));
            Assert.NotEqual(zahlung.Signatur, storno.Signatur);
        }

        [Fact]
        public void KassenbewegungWirdAlsSonstigerVorgangSigniert()
        {
            TSEClient tc = new TSEClient("127.0.0.1", u.Einstellung.IPPort);
            // KontenSalden.cs
            TSEDataSonstStruct tdss = new TSEDataSonstStruct();
            tdss.Betrag = 50.5;
            tdss.Begruendung = "Wechselgeld";
            tdss.Bewegungsart = string.Format("Konto {0}", 3);
            tdss.Waehrung = "EUR";
            // Replacing ',' with '.' turns the culture's decimal commas into dots, giving "50.50"
            // in the process data.
            string dataToSend = string.Format("{0}${1}", u.Einstellung.ClientId, tdss.getString()).Replace(",", ".");

            Assert.True(tc.requestTSE("SONST_VORGANG", dataToSend));
            TSETransaktionenStruct t = u.HoleTransaktion(tc);

            Assert.Equal("Konto 3_50.50_EUR_Wechselgeld", t.ProcessData);
            Assert.Contains(";Konto 3_50.50_EUR_Wechselgeld;" + t.TransaktionsNummer + ";", qrText(t.QRCode));
        }

        [Fact]
        public void PaketOhneKopfFuehrtKeinenBefehlNochmalsAus()
        {
            using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                s.Connect("127.0.0.1", u.Einstellung.IPPort);
                string rand = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The five zeros are a length placeholder that sende fills in. The body is
                // BELEG_START, then the hash of client plus timestamp, the timestamp and the
                // client, joined by '$'.
                sende(s, Encoding.Default.GetBytes(string.Format("00000#BELEG_START|{0}${1}${2}",
                    TSEConstants.getTSEHashValue(TseUmgebung.CLIENT + rand), rand, TseUmgebung.CLIENT)));
                Thread.Sleep(1500);
                ulong nummer = u.Service.ttd.getTransactionNumber();

                // Bytes with no length header. The transaction number must stay the same, so the
                // service must not run the previous BELEG_START again.
                s.Send(Encoding.Default.GetBytes("keinen Kopf"));
                Thread.Sleep(1500);

                Assert.Equal(nummer, u.Service.ttd.getTransactionNumber());
                // the open transaction is finished by the next payment's start
            }
        }

        [Fact]
        public void ZurueckgesetzteVerbindungEinerKasseWirdAbgemeldet()
        {
            // reset (RST), then closed in the ordinary way
            foreach (bool zuruecksetzen in new[] { true, false })
            {
                using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    s.Connect("127.0.0.1", u.Einstellung.IPPort);
                    string rand = DateTime.Now.ToString("yyyyMMddHHmmss");
                    sende(s, Encoding.Default.GetBytes(string.Format("00000#BELEG_START|{0}${1}${2}",
                        TSEConstants.getTSEHashValue(TseUmgebung.CLIENT + rand), rand, TseUmgebung.CLIENT)));
                    Thread.Sleep(1500);
                    Assert.True(u.Service.m_htClientStates.ContainsKey(TseUmgebung.CLIENT));

                    // Linger on with a zero timeout makes Close send a reset (RST). The other pass
                    // shuts down both directions first, so the connection closes with an ordinary
                    // FIN.
                    if (zuruecksetzen)
                        s.LingerState = new LingerOption(true, 0);
                    else
                        s.Shutdown(SocketShutdown.Both);
                    s.Close();
                }
                Thread.Sleep(1500);

                // In both passes the service has to drop the client from m_htClientStates once the
                // connection ends.
                Assert.False(u.Service.m_htClientStates.ContainsKey(TseUmgebung.CLIENT));
            }
        }

        [Fact]
        public void ZweiAntwortenInEinemPaketWerdenGelesen()
        {
            Assert.True(anfrage(rand =>
            {
                byte[] antwort = rahmen(msgData("1", rand));
                // The extra 24 bytes hold the framed "MSGSERVERISCLOSING": 18 characters plus the
                // 6-byte header. Both frames therefore reach the client in one send.
                byte[] zwei = new byte[antwort.Length + 24];
                Buffer.BlockCopy(antwort, 0, zwei, 0, antwort.Length);
                Buffer.BlockCopy(rahmen("MSGSERVERISCLOSING"), 0, zwei, antwort.Length, 24);
                return new[] { zwei };
            }));
        }

        [Fact]
        public void SpaeteAntwortenFruehererAnfragenZaehlenNicht()
        {
            // an earlier request's success and an earlier QR code arrive first, then this request's refusal
            Assert.False(anfrage(rand => new[] { rahmen(msgData("1", "20000101000000")), rahmen("kein Bild"), rahmen(msgData("0", rand)) }));
        }

        /// <summary>
        /// BELEG_START against a scripted TSE service that answers with the given frames, half a
        /// second apart; they are made from the request's timestamp.
        /// </summary>
        private static bool anfrage(Func<string, byte[][]> antworten)
        {
            // Port 0 lets the system pick a free port. AcceptSocket blocks until a connection
            // arrives, and it is reached only after the TSEClient constructor has run.
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            TSEClient tc = new TSEClient("127.0.0.1", port);
            using (Socket server = l.AcceptSocket())
            {
                Thread t = new Thread(() =>
                {
                    byte[] b = new byte[4096];
                    int n = server.Receive(b);
                    // The request arrives as one receive. Split on '$', its second part is the
                    // timestamp, from which the scripted replies are built.
                    foreach (byte[] a in antworten(Encoding.Default.GetString(b, 0, n).Split('$')[1]))
                    {
                        server.Send(a);
                        Thread.Sleep(500);
                    }
                });
                t.Start();

                // The request runs on the test thread while the server thread sends its frames.
                // Join makes sure every frame has been sent before the listener stops.
                bool ergebnis = tc.requestTSE("BELEG_START", TseUmgebung.CLIENT);
                t.Join();
                l.Stop();
                return ergebnis;
            }
        }

        private static string msgData(string rc, string rand)
        {
            // The hash covers client, rc, timestamp and the fixed "7", joined by ':'; the reply
            // lists rc, client, hash, timestamp and "7" in that order.
            string hash = TSEConstants.getTSEHashValue(string.Format("{0}:{1}:{2}:{3}", TseUmgebung.CLIENT, rc, rand, "7"));
            return "MSGDATA|" + rc + ":" + TseUmgebung.CLIENT + ":" + hash + ":" + rand + ":7";
        }

        private static byte[] rahmen(string s)
        {
            byte[] d = Encoding.UTF8.GetBytes(s);
            // The length counts the header too: for "abc" the frame is 9 bytes and starts with
            // "00009#".
            byte[] r = new byte[d.Length + 6];
            Buffer.BlockCopy(Encoding.ASCII.GetBytes(string.Format("{0:00000}#", r.Length)), 0, r, 0, 6);
            Buffer.BlockCopy(d, 0, r, 6, d.Length);
            return r;
        }

        private static void sende(Socket s, byte[] mitPlatzhalter)
        {
            // Overwrites the leading "00000" with the buffer's own length in bytes, placeholder
            // included: a 40-byte buffer starts with "00040".
            byte[] laenge = Encoding.ASCII.GetBytes(string.Format("{0:00000}", mitPlatzhalter.Length));
            Buffer.BlockCopy(laenge, 0, mitPlatzhalter, 0, 5);
            s.Send(mitPlatzhalter);
        }
    }
}
