using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using myAccomodation;
using TestShared;
using Xunit;

// The TSE service, the stand-in stick and the forms share process-wide state; one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tse.Tests
{
    /// <summary>
    /// What the program has when a workstation signs: a stand-in stick plugged in as drive T:,
    /// set up as the client settings (Mandantenstamm) do, its tseSettings row, and the TSE service
    /// started as the main window starts it.
    /// </summary>
    public class TseUmgebung : IDisposable
    {
        public const string CLIENT = "Kasse1";
        public readonly string Ordner = Path.Combine(Path.GetTempPath(), "tsetest_" + Guid.NewGuid().ToString("N").Substring(0, 8));
        public readonly database Db;
        public readonly TSESettingsStruct Einstellung;
        public readonly TSEService Service;
        public readonly int Mandant;
        /// <summary>The service's log (it logs on after Close while its listen thread ends).</summary>
        public static readonly string LogVerzeichnis = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tselog");

        public TseUmgebung()
        {
            TseStick.Stick.Verzeichnis = Path.Combine(Ordner, "sticks");
            SteckeStick('T');
            Db = TestDatenbank.Oeffnen();
            Mandant = Hilfen.Zeile(Db, "mandanten", "name", "Hotel am See");

            // Mandantenstamm "Setup starten": init, time, setup, init again.
            TSEHandler t = new TSEHandler('T', "");
            t.doInit(CLIENT);
            t.setTime();
            Assert.True(t.doSetup(), t.getLastError());
            t.doInit(CLIENT);

            Einstellung = new TSESettingsStruct();
            Einstellung.MandantId = Mandant;
            Einstellung.AbDatum = DateTime.Now;
            Einstellung.ClientId = CLIENT;
            Einstellung.TimePIN = "12345";
            Einstellung.AdminPIN = "11111";
            Einstellung.AdminPUK = "222222";
            Einstellung.Credential = "Geheim";
            Einstellung.Laufwerk = "T";
            Einstellung.USBSerNr = File.ReadAllText(Path.Combine(TseStick.Stick.Verzeichnis, "T", "datentraeger.txt"));
            Einstellung.IPPort = FreierPort();
            Assert.True(new TSESettingsBean(Db).save(Einstellung));
            Einstellung = new TSESettingsBean(Db).getOnMandantId(Mandant);

            // MainForm.Konstruktor.cs "TSE-Services starten"
            Service = new TSEService(Einstellung.Laufwerk.ToCharArray()[0], LogVerzeichnis, Einstellung.TimePIN, Einstellung.IPPort);
            // The service binds its port on its own thread; in the program the cash desk connects
            // long after start, here the first test would connect at once and be refused.
            for (int i = 0; i < 100 && !Array.Exists(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners(), e => e.Port == Einstellung.IPPort); i++)
                Thread.Sleep(100);
        }

        /// <summary>Plugs a stand-in stick in as this drive letter.</summary>
        public void SteckeStick(char laufwerk)
        {
            Directory.CreateDirectory(Path.Combine(TseStick.Stick.Verzeichnis, laufwerk.ToString()));
        }

        /// <summary>Zahlung.cs: BELEG_START, BELEG_FINISH, GET_TRANSDATA, GET_QRCODE, save.</summary>
        public TSETransaktionenStruct SigniereBeleg(TSEClient tc, double brutto, double mwstVoll, double netto, string zahlart)
        {
            Assert.True(tc.requestTSE("BELEG_START", Einstellung.ClientId));
            TSEDataStruct tds = new TSEDataStruct();
            tds.GBetrag = brutto;
            tds.VBetrag = mwstVoll;
            tds.RBetrag = 0;
            tds.NBetrag = netto;
            tds.addZahlung(new TSEDataZahlungStruct(brutto, zahlart, "EUR"));
            string sSendByte = (Einstellung.ClientId + "$" + "Beleg" + tds.getString()).Replace(",", ".");
            Assert.True(tc.requestTSE("BELEG_FINISH", sSendByte));
            return HoleTransaktion(tc);
        }

        /// <summary>Zahlung.cs / KontenSalden.cs after a signed transaction: fetch and store it.</summary>
        public TSETransaktionenStruct HoleTransaktion(TSEClient tc)
        {
            TSETransaktionenStruct tts = null;
            if (tc.requestTSE("GET_TRANSDATA", ""))
            {
                tts = new TSETransaktionenStruct(tc.transaktionsDaten);
            }
            if (tc.requestTSE("GET_QRCODE", "") && tts != null)
            {
                tts.QRCode = tc.byteQRCode;
            }
            Assert.True(new TSETransaktionenBean(Db).save(tts));
            tc.transaktionsDaten = null;
            return new TSETransaktionenBean(Db).get(tts.Id);
        }

        public static int FreierPort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            Service.Close();
            try
            {
                Directory.Delete(Ordner, true);
            }
            catch (Exception)
            {
            }
        }
    }
}
