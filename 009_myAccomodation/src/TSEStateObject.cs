/*
 * Holds the state of one client connection: its socket, a receive buffer, the fields used to piece
 * together a larger message, and the receipt values read from it.
 */
using System.Net.Sockets;

namespace myAccomodation
{
    internal class TSEStateObject
    {
        public Socket workSocket = null;

        /// <summary>
        /// Allocated as BufferSize + 1 bytes, that is 4097.
        /// </summary>
        public byte [] buffer = new byte[BufferSize+1];
        public const int BufferSize = 4096;

        public int rest2read = 0;

        /// <summary>
        /// gesamtbuffer_offset gives the number of bytes already copied into gesamtbuffer.
        /// </summary>
        public byte[] gesamtbuffer=null;
        public int gesamtbuffer_offset = 0;

        public string m_sClient;


        public string m_sHash;
        public string m_sDatum;
        public string m_sBelegart;
        public string m_sGBetrag;
        public string m_sVBetrag;
        public string m_sRBetrag;
        public string m_sNBetrag;
        public string m_sZahlart1;
        public string m_sZBetrag1;
        public string m_sWaehrung1;
        public string m_sZahlart2;
        public string m_sZBetrag2;
        public string m_sWaehrung2;
        public string m_sZahlart3;
        public string m_sZBetrag3;
        public string m_sWaehrung3;
    }
}
