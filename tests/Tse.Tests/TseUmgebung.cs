using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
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

        public TseUmgebung()
        {
            TseStick.Stick.Verzeichnis = Path.Combine(Ordner, "sticks");
            SteckeStick('T');
            Db = TestDatenbank.Oeffnen();

            // Mandantenstamm "Setup starten": init, time, setup, init again.
            TSEHandler t = new TSEHandler('T', "");
            t.doInit(CLIENT);
            t.setTime();
            Assert.True(t.doSetup(), t.getLastError());
            t.doInit(CLIENT);

            Einstellung = new TSESettingsStruct();
            Einstellung.MandantId = 1;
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
            Einstellung = new TSESettingsBean(Db).getOnMandantId(1);

            // MainForm.2.cs "TSE-Services starten"
            Service = new TSEService(Einstellung.Laufwerk.ToCharArray()[0], Path.Combine(Ordner, "tselog"), Einstellung.TimePIN, Einstellung.IPPort);
        }

        /// <summary>Plugs a stand-in stick in as this drive letter.</summary>
        public void SteckeStick(char laufwerk)
        {
            Directory.CreateDirectory(Path.Combine(TseStick.Stick.Verzeichnis, laufwerk.ToString()));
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
                //Directory.Delete(Ordner, true);
            }
            catch (Exception)
            {
            }
        }
    }
}
