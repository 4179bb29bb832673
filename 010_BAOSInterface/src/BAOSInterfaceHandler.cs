/*
 * Holds one BAOS connection, opened by IP in the constructor, and switches or reads datapoints by
 * id through it. Each operation creates a Connector on the shared connection, wraps it in a
 * BaosDatapoint, does one get or set, then releases the connector. Exceptions are caught rather
 * than thrown: reads fall back to 0 or false, and most failures store a message in m_sLastError.
 * Callers should check m_bInitOk after construction.
 */
using System;
using System.Threading;
using kdrive.baos.bindings;

namespace BAOSInterface
{
    public class BAOSInterfaceHandler
    {
        public string m_ip = "";
        BaosConnection bc = new BaosConnection();
        /// <summary>
        /// Starts true and is cleared only when both connection attempts in the constructor fail.
        /// </summary>
        public bool m_bInitOk = true;
        public string m_sLastError = "";
        public BAOSInterfaceHandler(string ip)
        {
            m_ip = ip;
            try
            {
                bc.connectIp(m_ip);
            }
            catch (Exception)
            {
                // After a failed first attempt, waits 200 ms and retries once on a fresh
                // BaosConnection; if that also fails, it sets the error text and m_bInitOk instead
                // of throwing.
                Thread.Sleep(200);
                try
                {
                    bc = new BaosConnection();
                    bc.connectIp(m_ip);
                }
                catch (Exception)
                {
                    m_sLastError = String.Format("BOAS-Schnittstelle mit IP {0} konnte nicht erreicht werden!", m_ip);
                    m_bInitOk = false;
                }
            }
        }

        public string getIP()
        {
            return m_ip;
        }

        public Connector connect(int id)
        {
            // The id argument is not used; every call wraps the same shared connection in a new
            // Connector.
            return new Connector(bc);
        }

        public void release(Connector c)
        {
            c.releaseConnector();
        }

        public void schalten(ushort id, bool bVal)
        {
            // Errors are not thrown; a failed switch is recorded in m_sLastError.
            try
            {
                Connector c = connect(id);
                BaosDatapoint dp = new BaosDatapoint(c, id);
                dp.set1BitControl(true, bVal);
                release(c);
            }
            catch (Exception ex)
            {
                m_sLastError = String.Format("Fehler beim Schalten: {0}", ex.ToString());
            }
        }
        public bool isAktiv(ushort id)
        {
            bool erg = false;
            try
            {
                Connector c = connect(id);
                BaosDatapoint dp = new BaosDatapoint(c, id);
                erg = dp.get1BitControlValue();
                release(c);

            }
            catch (Exception)
            {
            }
            // Returns false both when the datapoint is off and when the read fails, and no error
            // text is recorded here.
            return erg;
        }

        public uint getZaehlerWert(ushort id)
        {
            uint erg = 0;
            try
            {
                Connector c = connect(id);
                BaosDatapoint dp = new BaosDatapoint(c, id);
                erg = dp.get4OctetUnsigned();
                release(c);
            }
            catch (Exception ex)
            {
                m_sLastError = String.Format("Fehler beim Auslesen: {0}", ex.ToString());
            }
            // A failed read returns 0, which looks the same as a real count of 0.
            return erg;
        }
        public float getZaehlerWertFloat(ushort id)
        {
            float erg = 0;
            try
            {
                Connector c = connect(id);
                BaosDatapoint dp = new BaosDatapoint(c, id);
                erg = dp.get4OctetFloat();
                release(c);
            }
            catch (Exception ex)
            {
                m_sLastError = String.Format("Fehler beim Auslesen: {0}", ex.ToString());
            }
            return erg;
        }
    }
}
