using System.IO;
using myAccomodation;
using Xunit;

namespace Tse.Tests
{
    /// <summary>
    /// The TSE panel of the client settings (MandantenStamm.DatevExportUndTSE.cs): set up, self-test, test
    /// transaction and factory reset of a stick through TSEHandler.
    /// </summary>
    public class StickVerwaltungTests : IClassFixture<TseUmgebung>
    {
        private readonly TseUmgebung u;

        public StickVerwaltungTests(TseUmgebung umgebung)
        {
            u = umgebung;
        }

        [Fact]
        public void StickWirdEingerichtetUndGetestet()
        {
            u.SteckeStick('S');
            TSEHandler t = new TSEHandler('S', "");

            // btnSetupStarten_Click: doInit, PINs, time, doSetup, doInit
            Assert.True(t.doInit("Kasse2"));
            // doInit returns true on an unset stick but leaves bInited false; the error text is
            // how the caller learns setup must run.
            Assert.False(t.bInited);
            Assert.Equal("Initialisierung nötig", t.getLastError());
            t.setAdminPIN("11111");
            t.setAdminPUK("222222");
            t.setCredential("Geheim");
            t.setTimePIN("12345");
            t.setTime();
            Assert.True(t.doSetup(), t.getLastError());
            // Only this second doInit, after doSetup, sets bInited; without it the later checks
            // fail.
            Assert.True(t.doInit("Kasse2"));
            Assert.True(t.setTime());

            Assert.True(t.bInited);
            Assert.True(t.isInitialized());
            Assert.True(t.hasValidTime());
            // btnSelfTest_Click, btnStartTransaktion_Click, btnTransaktionBeenden_Click
            Assert.True(t.doSelfTest());
            Assert.True(t.isActive());
            Assert.True(t.startTransaction("Test"));
            Assert.True(t.finishTransaction("Test"));
            Assert.Equal("WORM_ERROR_NOERROR", t.getLastError());
            Assert.NotNull(t.getLastQRCode());
            Assert.Equal("Test", t.getLastTransData().processData);
        }

        [Fact]
        public void WerkseinstellungSetztDenStickZurueck()
        {
            u.SteckeStick('R');
            TSEHandler t = new TSEHandler('R', "");
            // Return ignored: on an unset stick the first doInit only reports that setup is
            // needed.
            t.doInit("Kasse3");
            Assert.True(t.doSetup());
            t.doInit("Kasse3");
            Assert.True(t.isInitialized());

            // btnFactoryDefault_Click
            Assert.True(t.doFactoryReset());

            Assert.False(t.isInitialized());
            Assert.False(t.bInited);
            // A reset stick has nothing left to export, so the TAR export size is 0.
            Assert.Equal(0UL, t.getWorm().Info().tarExportSize());
        }

        [Fact]
        public void FehlerDesSticksWerdenGemeldet()
        {
            // Drive T was already set up by the fixture, which is why doSetup must fail here.
            TSEHandler t = new TSEHandler('T', "");
            Assert.True(t.doInit(TseUmgebung.CLIENT));

            Assert.False(t.finishTransaction("Test"));
            Assert.Equal("Es muss zuerst eine Transaktion gestartet werden", t.getLastError());
            Assert.False(t.doSetup());
            Assert.Equal("WORM_ERROR_TSE_ALREADY_INITIALIZED", t.getLastError());
            // no stick in the drive
            Assert.False(new TSEHandler('Q', "").doInit(TseUmgebung.CLIENT));
        }

        [Fact]
        public void DienstOhneStickOderKonfigurationStartetNicht()
        {
            string log = TseUmgebung.LogVerzeichnis;
            // Drive '0' has no stick folder and the second service gets an empty time PIN; each
            // must end in fault state with no ttd.
            TSEService ohneStick = new TSEService('0', log, "12345", TseUmgebung.FreierPort());
            TSEService ohnePin = new TSEService('T', log, "", TseUmgebung.FreierPort());

            Assert.True(ohneStick.m_bTSEStoerung);
            Assert.Null(ohneStick.ttd);
            Assert.True(ohnePin.m_bTSEStoerung);
            Assert.Null(ohnePin.ttd);
        }
    }
}
