/*
 * Tests BAOSInterfaceHandler against a BaosGateway started inside the test on a loopback address.
 * The gateway is seeded with a counter and a switch datapoint, the handler connects in its
 * constructor, and results are checked on the handler's return values and error text as well as on
 * the gateway's own state. Each gateway is stopped in finally, so a failing assertion does not
 * leave it running.
 */
using BAOSInterface;
using KnxBaos;
using Xunit;

namespace Satellites.Tests
{
    /// <summary>
    /// BAOSInterfaceHandler against the stand-in gateway. Each test has its own loopback address, so a gateway
    /// of one test is never reached by another.
    /// </summary>
    public class BaosTests
    {
        /// <summary>
        /// Datapoint numbers seeded in every gateway; 98 and 99 used below are never set.
        /// </summary>
        const ushort ZAEHLER = 4;
        const ushort SCHALTER = 5;

        /// <summary>
        /// Seeds counter 123456 and an off switch and starts the gateway before any handler exists,
        /// since the handler connects while it is being constructed.
        /// </summary>
        static BaosGateway starteGateway(string ip)
        {
            BaosGateway g = new BaosGateway(ip);
            g.setCounter(ZAEHLER, 123456);
            g.setSwitch(SCHALTER, false);
            g.start();
            return g;
        }

        [Fact]
        public void Verbinden_MitGateway_InitOk()
        {
            BaosGateway g = starteGateway("127.0.0.21");
            try
            {
                BAOSInterfaceHandler bi = new BAOSInterfaceHandler("127.0.0.21");
                Assert.True(bi.m_bInitOk);
                Assert.Equal("", bi.m_sLastError);
            }
            finally { g.stop(); }
        }

        [Fact]
        public void Verbinden_OhneGateway_MeldetFehler()
        {
            // Nothing listens on this address, so the constructor fails and sets the error text.
            BAOSInterfaceHandler bi = new BAOSInterfaceHandler("127.0.0.22");
            Assert.False(bi.m_bInitOk);
            Assert.Equal("BOAS-Schnittstelle mit IP 127.0.0.22 konnte nicht erreicht werden!", bi.m_sLastError);
            // without a connection switching does nothing and reading gives 0 with an error text
            bi.schalten(SCHALTER, true);
            Assert.StartsWith("Fehler beim Schalten", bi.m_sLastError);
            Assert.False(bi.isAktiv(SCHALTER));
            Assert.Equal(0u, bi.getZaehlerWert(ZAEHLER));
            Assert.StartsWith("Fehler beim Auslesen", bi.m_sLastError);
        }

        [Fact]
        public void Stromsaeule_EinUndAusschalten()
        {
            BaosGateway g = starteGateway("127.0.0.23");
            try
            {
                BAOSInterfaceHandler bi = new BAOSInterfaceHandler("127.0.0.23");
                bi.schalten(SCHALTER, true);
                Assert.True(g.isOn(SCHALTER));
                Assert.True(bi.isAktiv(SCHALTER));
                bi.schalten(SCHALTER, false);
                Assert.False(g.isOn(SCHALTER));
                Assert.False(bi.isAktiv(SCHALTER));
            }
            finally { g.stop(); }
        }

        [Fact]
        public void Zaehlerstand_Lesen()
        {
            BaosGateway g = starteGateway("127.0.0.24");
            try
            {
                BAOSInterfaceHandler bi = new BAOSInterfaceHandler("127.0.0.24");
                Assert.Equal(123456u, bi.getZaehlerWert(ZAEHLER));
                // The new value is read back on the next call, so the count is fetched from the
                // gateway each time rather than kept from the first read.
                g.setCounter(ZAEHLER, 130000);
                Assert.Equal(130000u, bi.getZaehlerWert(ZAEHLER));
            }
            finally { g.stop(); }
        }

        [Fact]
        public void UnbekannterDatenpunkt_LiefertNullUndFehler()
        {
            BaosGateway g = starteGateway("127.0.0.25");
            try
            {
                BAOSInterfaceHandler bi = new BAOSInterfaceHandler("127.0.0.25");
                // An unknown counter reads 0 with an error, and an unknown switch reads as off.
                Assert.Equal(0u, bi.getZaehlerWert(99));
                Assert.StartsWith("Fehler beim Auslesen", bi.m_sLastError);
                Assert.False(bi.isAktiv(98));
            }
            finally { g.stop(); }
        }
    }
}
