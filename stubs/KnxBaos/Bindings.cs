// Stand-in for the kdrive BAOS bindings (KNX BAOS SDK, not the real product): only the members the BAOS
// interface calls. BaosConnection opens a TCP connection to the gateway at the given address (port 12004)
// and talks the BAOS object-server frames that BaosGateway (this project) answers; a missing gateway
// makes connectIp throw.
using System;
using System.IO;
using System.Net.Sockets;

namespace kdrive.baos.bindings
{
    /// <summary>Connection to a BAOS gateway.</summary>
    public class BaosConnection
    {
        public const int Port = 12004;
        TcpClient client;
        NetworkStream stream;
        readonly object sync = new object();

        /// <summary>Connects to the gateway at ip; throws when nothing answers there.</summary>
        public void connectIp(string ip)
        {
            TcpClient c = new TcpClient();
            IAsyncResult ar = c.BeginConnect(ip, Port, null, null);
            if (!ar.AsyncWaitHandle.WaitOne(3000))
            {
                c.Close();
                throw new IOException(string.Format("BAOS-Gateway {0}:{1} antwortet nicht", ip, Port));
            }
            c.EndConnect(ar);
            client = c;
            stream = c.GetStream();
            stream.ReadTimeout = 3000;
        }

        /// <summary>Sends one object-server request and returns the object-server part of the answer.</summary>
        internal byte[] request(byte[] objectServer)
        {
            if (stream == null)
            {
                throw new InvalidOperationException("BAOS-Verbindung ist nicht offen");
            }
            lock (sync)
            {
                BaosFrame.write(stream, objectServer);
                return BaosFrame.read(stream);
            }
        }
    }

    /// <summary>Access to the datapoints of a connection until releaseConnector.</summary>
    public class Connector
    {
        BaosConnection connection;

        public Connector(BaosConnection connection)
        {
            this.connection = connection;
        }

        public void releaseConnector()
        {
            connection = null;
        }

        internal BaosConnection getConnection()
        {
            if (connection == null)
            {
                throw new InvalidOperationException("Connector wurde freigegeben");
            }
            return connection;
        }
    }

    /// <summary>One datapoint of the gateway, addressed by its id.</summary>
    public class BaosDatapoint
    {
        readonly Connector connector;
        readonly ushort id;

        public BaosDatapoint(Connector connector, ushort id)
        {
            this.connector = connector;
            this.id = id;
        }

        /// <summary>Writes a 1-bit controlled value (DPT 2): bit 1 = control, bit 0 = value.</summary>
        public void set1BitControl(bool control, bool value)
        {
            setValue(new byte[] { (byte)((control ? 2 : 0) | (value ? 1 : 0)) });
        }

        public bool get1BitControlValue()
        {
            return (getValue(1)[0] & 1) != 0;
        }

        public uint get4OctetUnsigned()
        {
            byte[] v = getValue(4);
            return (uint)(v[0] << 24 | v[1] << 16 | v[2] << 8 | v[3]);
        }

        public float get4OctetFloat()
        {
            byte[] v = getValue(4);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(v);
            }
            return BitConverter.ToSingle(v, 0);
        }

        void setValue(byte[] value)
        {
            // SetDatapointValue.Req: start, count 1, then id, command 3 (set and send on the bus), length, value
            byte[] req = new byte[10 + value.Length];
            req[0] = BaosFrame.MAIN_SERVICE;
            req[1] = BaosFrame.SET_DATAPOINT_VALUE;
            BaosFrame.putUShort(req, 2, id);
            BaosFrame.putUShort(req, 4, 1);
            BaosFrame.putUShort(req, 6, id);
            req[8] = 3;
            req[9] = (byte)value.Length;
            Array.Copy(value, 0, req, 10, value.Length);
            byte[] res = connector.getConnection().request(req);
            BaosFrame.checkResponse(res, BaosFrame.SET_DATAPOINT_VALUE, 0);
        }

        byte[] getValue(int length)
        {
            // GetDatapointValue.Req: start, count 1, filter 0 (all)
            byte[] req = new byte[7];
            req[0] = BaosFrame.MAIN_SERVICE;
            req[1] = BaosFrame.GET_DATAPOINT_VALUE;
            BaosFrame.putUShort(req, 2, id);
            BaosFrame.putUShort(req, 4, 1);
            byte[] res = connector.getConnection().request(req);
            BaosFrame.checkResponse(res, BaosFrame.GET_DATAPOINT_VALUE, 1);
            // answer: id (2), state (1), length (1), value
            if (BaosFrame.getUShort(res, 6) != id || res[9] != length || res.Length < 10 + length)
            {
                throw new IOException(string.Format("Datenpunkt {0} hat nicht die Länge {1}", id, length));
            }
            byte[] value = new byte[length];
            Array.Copy(res, 10, value, 0, length);
            return value;
        }
    }

    /// <summary>BAOS object-server frames over TCP: KNXnet/IP header, connection header, object-server message.</summary>
    internal static class BaosFrame
    {
        internal const byte MAIN_SERVICE = 0xF0;
        internal const byte GET_DATAPOINT_VALUE = 0x05;
        internal const byte SET_DATAPOINT_VALUE = 0x06;
        internal const byte RESPONSE = 0x80;

        internal static void write(Stream s, byte[] objectServer)
        {
            int total = 10 + objectServer.Length;
            byte[] frame = new byte[total];
            frame[0] = 0x06; frame[1] = 0x20; frame[2] = 0xF0; frame[3] = 0x80;
            putUShort(frame, 4, (ushort)total);
            frame[6] = 0x04;
            Array.Copy(objectServer, 0, frame, 10, objectServer.Length);
            s.Write(frame, 0, total);
            s.Flush();
        }

        /// <summary>Reads one frame; null when the other side closed the connection.</summary>
        internal static byte[] read(Stream s)
        {
            byte[] header = readExactly(s, 6);
            if (header == null)
            {
                return null;
            }
            if (header[0] != 0x06 || header[2] != 0xF0 || header[3] != 0x80)
            {
                throw new IOException("Kein BAOS-Rahmen");
            }
            int total = getUShort(header, 4);
            byte[] rest = readExactly(s, total - 6);
            if (rest == null || rest.Length < 4)
            {
                throw new IOException("BAOS-Rahmen unvollständig");
            }
            byte[] objectServer = new byte[rest.Length - 4];
            Array.Copy(rest, 4, objectServer, 0, objectServer.Length);
            return objectServer;
        }

        internal static void checkResponse(byte[] res, byte subService, int count)
        {
            if (res == null)
            {
                throw new IOException("BAOS-Gateway hat die Verbindung geschlossen");
            }
            if (res.Length < 6 || res[0] != MAIN_SERVICE || res[1] != (subService | RESPONSE))
            {
                throw new IOException("Unerwartete BAOS-Antwort");
            }
            if (getUShort(res, 4) != count || (count == 0 && res.Length > 6 && res[6] != 0))
            {
                throw new IOException(string.Format("BAOS-Fehler {0}", res.Length > 6 ? res[6] : 0));
            }
        }

        static byte[] readExactly(Stream s, int n)
        {
            byte[] buf = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = s.Read(buf, got, n - got);
                if (r <= 0)
                {
                    return null;
                }
                got += r;
            }
            return buf;
        }

        internal static void putUShort(byte[] b, int pos, ushort v)
        {
            b[pos] = (byte)(v >> 8);
            b[pos + 1] = (byte)v;
        }

        internal static ushort getUShort(byte[] b, int pos)
        {
            return (ushort)(b[pos] << 8 | b[pos + 1]);
        }
    }
}
