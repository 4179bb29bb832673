/*
 * Tests the Vectron IP interface over TCP on loopback. Programmordner writes a program folder with
 * the database settings and an autostarting interface on a free port, and points MainForm.sAppPath
 * at it. Starten opens the main window and retries connecting a Kasse until the listener is up;
 * Senden sends one message, parses the JSON reply and pumps the message loop once. Two tests build
 * VectronIPWorker by reflection instead and run StartListening on their own thread. One checks
 * that StopListening frees the port, the other that two tills book in parallel.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Windows.Forms;
using myAccomodation;
using myAccomodationInterface;
using Newtonsoft.Json.Linq;
using TestShared;
using VectronKasse;
using Xunit;

namespace Interface.Tests
{
    /// <summary>
    /// The Vectron IP interface as the main window starts it (autostart, own listen thread on the
    /// configured port), talked to by the stand-in till.
    /// </summary>
    public class VectronIpTests
    {
        /// <summary>
        /// A program folder with myaccomodation.xml pointing at the test database and one autostarting
        /// IP interface on a free port.
        /// </summary>
        static int Programmordner()
        {
            XmlKonfig k = Umgebung.Konfig(Constants.INTERFACE_VECTRON_IP_ID, out string ordner);
            // The main window reads its database connection from this file. Windows logon is off,
            // and the test database's user and password are written in.
            File.WriteAllText(ordner + "myaccomodation.xml", string.Format(
                "<?xml version=\"1.0\"?><Einstellungen><dbserver>{0}</dbserver><dbname>{1}</dbname><usewinlogon>false</usewinlogon>" +
                "<dbuser>{2}</dbuser><dbpassword>{3}</dbpassword></Einstellungen>", TestDatenbank.Server, TestDatenbank.Name, TestDatenbank.User, TestDatenbank.Passwort));
            // Binding port 0 lets the system pick a free port. The listener is stopped at once so
            // the interface can bind that port itself.
            var frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            k.einst.port = ((IPEndPoint)frei.LocalEndpoint).Port;
            frei.Stop();
            k.einst.autostart = true;
            Directory.CreateDirectory(ordner + "Schnittstellen");
            // The setting file goes to Schnittstellen/Kasse IP.xml. The reflection tests read the
            // same path back after MainForm.sAppPath is set.
            k.sSettingFile = ordner + "Schnittstellen" + Path.DirectorySeparatorChar + "Kasse IP.xml";
            // The test expects an empty string from saveXML, so any text it returns appears in the
            // failure.
            Assert.Equal("", k.saveXML());
            // sAppPath is static, so every MainForm created afterwards, and the tests building
            // paths from it, use this folder.
            MainForm.sAppPath = ordner;
            return k.einst.port;
        }

        /// <summary>Opens the main window and connects a till once the interface listens.</summary>
        static Kasse Starten(out MainForm mf, int port)
        {
            mf = new MainForm();
            mf.Show();
            // Connecting is retried for up to 20 seconds, because the interface listens only once
            // the window has started it.
            DateTime ende = DateTime.Now.AddSeconds(20);
            while (true)
            {
                // DoEvents lets the shown window process its pending messages between connection
                // attempts.
                Application.DoEvents();
                // The filter catches only while the deadline lies ahead. After 20 seconds the
                // SocketException escapes and fails the test.
                try { return new Kasse("127.0.0.1", port); }
                catch (SocketException) when (DateTime.Now < ende) { System.Threading.Thread.Sleep(100); }
            }
        }

        static JObject Senden(Kasse kasse, object nachricht)
        {
            JObject antwort = JObject.Parse(kasse.Senden(nachricht));
            // Pumping the message loop after each reply lets the main window handle any work
            // queued on its thread.
            Application.DoEvents();
            return antwort;
        }

        [Fact]
        public void KasseSuchtGastBuchtHoltZurueckUndStorniert()
        {
            // The room number is the query for Information and GuestSearch; the occupancy id must
            // come back as AccountID.
            var (belegung, buchung, zimmer) = Umgebung.Aufenthalt("Ipgast, Ida");
            int port = Programmordner();
            using (Kasse kasse = Starten(out MainForm mf, port))
            {
                JObject info = Senden(kasse, kasse.Information(zimmer));
                Assert.Equal(("Request", "0", belegung.ToString(), "Ipgast, Ida"),
                    ((string)info["ClassName"], (string)info["ErrorCode"], (string)info["Guests"][0]["AccountID"], (string)info["Guests"][0]["Name"]));

                JObject nachName = Senden(kasse, kasse.GuestSearch("Ipgast", ""));
                JObject nachZimmer = Senden(kasse, kasse.GuestSearch("", zimmer));
                foreach (JObject suche in new[] { nachName, nachZimmer })
                {
                    Assert.Equal("0", (string)suche["ErrorCode"]);
                    Assert.Equal(("Ipgast, Ida", zimmer, belegung.ToString()),
                        ((string)suche["Guests"][0]["Name"], (string)suche["Guests"][0]["RoomNo"], (string)suche["Guests"][0]["AccountID"]));
                }

                // Choosing the guest by occupancy id is confirmed with the guest name in square
                // brackets.
                JObject auswahl = Senden(kasse, kasse.RequestReply(belegung.ToString()));
                Assert.Equal(("Confirm", "0", "[Ipgast, Ida]"), ((string)auswahl["ClassName"], (string)auswahl["ErrorCode"], (string)auswahl["CustomerName"]));

                // The amounts 12.50, 4.20 and 1.10, tagged 19, 7 and 0, are expected on ArtikelV,
                // ArtikelR and ArtikelX in that order.
                JObject details = Senden(kasse, kasse.Vorgang("Details", belegung.ToString(), DateTime.Now, "0.00", "12.50:19", "4.20:7", "1.10:0"));
                Assert.Equal(("Confirm", "0"), ((string)details["ClassName"], (string)details["ErrorCode"]));
                Assert.Equal(new[] { (Umgebung.ArtikelV, 12.5), (Umgebung.ArtikelR, 4.2), (Umgebung.ArtikelX, 1.1) },
                    Umgebung.Umsaetze(buchung).Select(u => (u.artikel, u.betrag)));

                // Recalling 12.50 and voiding 4.20 bring ArtikelV and ArtikelR down to 0.0, while
                // ArtikelX keeps 1.10.
                Assert.Equal("0", (string)Senden(kasse, kasse.Vorgang("InvRecall", belegung.ToString(), DateTime.Now, "0.00", "12.50:19"))["ErrorCode"]);
                Assert.Equal("0", (string)Senden(kasse, kasse.Vorgang("InvVoid", belegung.ToString(), DateTime.Now, "0.00", "4.20:7"))["ErrorCode"]);
                Assert.Equal(new[] { (Umgebung.ArtikelV, 0.0), (Umgebung.ArtikelR, 0.0), (Umgebung.ArtikelX, 1.1) },
                    Umgebung.Umsaetze(buchung).Select(u => (u.artikel, u.betrag)));
                mf.Close();
            }
        }

        [Fact]
        public void DetailsOhneAccountIdBuchenAufDenGewaehltenGast()
        {
            var (belegung, buchung, _) = Umgebung.Aufenthalt("Wahl, Willi");
            using (Kasse kasse = Starten(out MainForm mf, Programmordner()))
            {
                // RequestReply chooses the guest on this connection. The following Details with an
                // empty account id must then book on that guest.
                Senden(kasse, kasse.RequestReply(belegung.ToString()));
                Assert.Equal("0", (string)Senden(kasse, kasse.Vorgang("Details", "", DateTime.Now, "0.00", "12.50:19"))["ErrorCode"]);
                Assert.Equal(new[] { (Umgebung.ArtikelV, 12.5) }, Umgebung.Umsaetze(buchung).Select(u => (u.artikel, u.betrag)));
                mf.Close();
            }
        }

        [Fact]
        public void FehlerAntwortenDerKasse()
        {
            int port = Programmordner();
            using (Kasse kasse = Starten(out MainForm mf, port))
            {
                // Every bad request goes over the same connection, so each reply also shows that
                // the connection is still served after an error.
                Assert.Equal("101", (string)Senden(kasse, kasse.Information("999"))["ErrorCode"]);
                // An anonymous object is sent as is, to build a request that the Kasse's message
                // builders do not produce.
                Assert.Equal("102", (string)Senden(kasse, new { ClassName = "Information", UID = new UIDStruct(), InfoType = "2", InfoData = "" })["ErrorCode"]);
                Assert.Equal("107", (string)Senden(kasse, kasse.GuestSearch("Niemand", ""))["ErrorCode"]);
                // "x1" is not a number, "" is empty, and 987654 is a number with no occupancy;
                // each draws its own code.
                Assert.Equal("103", (string)Senden(kasse, kasse.RequestReply("x1"))["ErrorCode"]);
                Assert.Equal("104", (string)Senden(kasse, kasse.RequestReply(""))["ErrorCode"]);
                Assert.Equal("105", (string)Senden(kasse, kasse.RequestReply("987654"))["ErrorCode"]);
                Assert.Equal("103", (string)Senden(kasse, kasse.Vorgang("Details", "x1", DateTime.Now, "0.00", "12.50:19"))["ErrorCode"]);
                Assert.Equal("105", (string)Senden(kasse, kasse.Vorgang("Details", "987654", DateTime.Now, "0.00", "12.50:19"))["ErrorCode"]);
                Assert.Equal("106", (string)Senden(kasse, new { ClassName = "Unbekannt" })["ErrorCode"]);
                mf.Close();
            }
        }

        [Fact]
        public void StopListeningBeendetDenListenThreadUndDerPortIstWiederFrei()
        {
            var (_, _, zimmer) = Umgebung.Aufenthalt("Neustart, Nina");
            int port = Programmordner();
            // The worker is built from the setting file Programmordner just saved, without a main
            // window.
            XmlKonfig k = new XmlKonfig(MainForm.sAppPath + "Schnittstellen" + Path.DirectorySeparatorChar + "Kasse IP.xml");
            k.readXML();
            Type typ = typeof(MainForm).Assembly.GetType("myAccomodationInterface.VectronIPWorker");
            // Two rounds on the same port: the second StartListening can accept the till only if
            // the first round released the port.
            for (int lauf = 0; lauf < 2; lauf++)
            {
                object worker = Activator.CreateInstance(typ, Umgebung.Daten(), k, new WorkerForm("Kasse IP"), null);
                // StartListening blocks, so it runs on its own thread. Join below expects it to
                // return within three seconds of StopListening.
                var thread = new System.Threading.Thread(() => typ.GetMethod("StartListening").Invoke(worker, null));
                thread.Start();
                using (Kasse kasse = Verbinden(port))
                {
                    Assert.Equal("0", (string)Senden(kasse, kasse.Information(zimmer))["ErrorCode"]);
                    // StopListening is called while the till is still connected.
                    typ.GetMethod("StopListening").Invoke(worker, null);
                    Assert.True(thread.Join(3000));
                }
                // the till closed its connection: the connection's receive loop ends
                var kassen = (System.Collections.ArrayList)typ.GetField("m_arrClientStates").GetValue(worker);
                // Once the till has disposed its connection, the worker's client list must drain
                // to empty. SpinUntil returns false if three seconds pass first.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => kassen.Count == 0, 3000));
            }
        }

        [Fact]
        public void ZweiKassenGleichzeitigBuchenJedeAufIhrenGast()
        {
            var (belegungA, buchungA, _) = Umgebung.Aufenthalt("Erste, Emma");
            var (belegungB, buchungB, _) = Umgebung.Aufenthalt("Zweite, Zoe");
            int port = Programmordner();
            XmlKonfig k = new XmlKonfig(MainForm.sAppPath + "Schnittstellen" + Path.DirectorySeparatorChar + "Kasse IP.xml");
            k.readXML();
            Type typ = typeof(MainForm).Assembly.GetType("myAccomodationInterface.VectronIPWorker");
            object worker = Activator.CreateInstance(typ, Umgebung.Daten(), k, new WorkerForm("Kasse IP"), null);
            var thread = new System.Threading.Thread(() => typ.GetMethod("StartListening").Invoke(worker, null));
            thread.Start();
            // Each till connects once and sends ten Details of 1.00 and 2.00. Each booking must
            // end with 10 × 1.00 = 10.0 and 10 × 2.00 = 20.0.
            Action<int> buchen = belegung =>
            {
                using (Kasse kasse = Verbinden(port))
                    for (int i = 0; i < 10; i++)
                        Assert.Equal("0", (string)JObject.Parse(kasse.Senden(kasse.Vorgang("Details", belegung.ToString(), DateTime.Now, "0.00", "1.00:19", "2.00:7")))["ErrorCode"]);
            };
            // The second till runs on a pool task while the first runs on the test thread, so both
            // connections book at the same time.
            var zweite = System.Threading.Tasks.Task.Run(() => buchen(belegungB));
            buchen(belegungA);
            // Wait rethrows a failed assertion of the second till wrapped in an
            // AggregateException.
            zweite.Wait();
            typ.GetMethod("StopListening").Invoke(worker, null);

            // Neither booking may hold the other's amounts.
            Assert.Equal(new[] { (Umgebung.ArtikelV, 10.0), (Umgebung.ArtikelR, 20.0) }, Umgebung.Umsaetze(buchungA).Select(u => (u.artikel, u.betrag)));
            Assert.Equal(new[] { (Umgebung.ArtikelV, 10.0), (Umgebung.ArtikelR, 20.0) }, Umgebung.Umsaetze(buchungB).Select(u => (u.artikel, u.betrag)));
        }

        /// <summary>
        /// Same retry as Starten without the message pump, for workers that listen on their own
        /// thread.
        /// </summary>
        static Kasse Verbinden(int port)
        {
            DateTime ende = DateTime.Now.AddSeconds(20);
            while (true)
            {
                try { return new Kasse("127.0.0.1", port); }
                catch (SocketException) when (DateTime.Now < ende) { System.Threading.Thread.Sleep(100); }
            }
        }
    }
}
