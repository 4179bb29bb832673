using System;
using System.Text;
using System.Net.Sockets;

// State object for reading client data asynchronously
namespace myAccomodationInterface
{
    /// <summary>
    /// Holds one client connection's state during asynchronous reads: socket, receive buffer,
    /// collected text and client identity.
    /// </summary>
    public class StateObject
    {
        // Client  socket.
        public Socket workSocket = null;
        // Size of receive buffer.
        public const int BufferSize = 4096;
        // Receive buffer.
        public byte[] buffer = new byte[BufferSize + 1];
        // Received data string.
        public StringBuilder sb = new StringBuilder();
        public String m_sClient;
        public int m_dClientId;
        public DateTime m_LoginTime;

    }
}
