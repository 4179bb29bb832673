// Stand-in for a KNX BAOS gateway (not the real device): a TCP listener on <address>:12004 holding datapoints
// by id - 1-byte switch datapoints of the power pillars (1-bit controlled value) and 4-byte meter counters (Wh).
// It answers the object-server requests GetDatapointValue and SetDatapointValue of the kdrive stand-in.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using kdrive.baos.bindings;

namespace KnxBaos
{
    public class BaosGateway
    {
        readonly TcpListener listener;
        readonly Dictionary<ushort, byte[]> datapoints = new Dictionary<ushort, byte[]>();
        readonly List<TcpClient> clients = new List<TcpClient>();
        volatile bool running;

        public BaosGateway(string ip)
        {
            listener = new TcpListener(IPAddress.Parse(ip), BaosConnection.Port);
        }

        /// <summary>Switch datapoint of a power pillar.</summary>
        public void setSwitch(ushort id, bool on)
        {
            lock (datapoints) datapoints[id] = new byte[] { (byte)(on ? 1 : 0) };
        }

        public bool isOn(ushort id)
        {
            lock (datapoints) return (datapoints[id][0] & 1) != 0;
        }

        /// <summary>Meter datapoint, counter in Wh.</summary>
        public void setCounter(ushort id, uint wh)
        {
            lock (datapoints) datapoints[id] = new byte[] { (byte)(wh >> 24), (byte)(wh >> 16), (byte)(wh >> 8), (byte)wh };
        }

        public void start()
        {
            listener.Start();
            running = true;
            new Thread(acceptLoop) { IsBackground = true, Name = "BaosGateway" }.Start();
        }

        public void stop()
        {
            running = false;
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient c in clients) c.Close();
                clients.Clear();
            }
        }

        void acceptLoop()
        {
            while (running)
            {
                TcpClient c;
                try { c = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                lock (clients) clients.Add(c);
                new Thread(() => serve(c)) { IsBackground = true }.Start();
            }
        }

        void serve(TcpClient c)
        {
            try
            {
                NetworkStream s = c.GetStream();
                byte[] req;
                while ((req = BaosFrame.read(s)) != null)
                {
                    BaosFrame.write(s, answer(req));
                }
            }
            catch (Exception) { }
            finally
            {
                lock (clients) clients.Remove(c);
                c.Close();
            }
        }

        /// <summary>
        /// Only GetDatapointValue and SetDatapointValue are served here. Any other sub-service, or
        /// a request under 6 bytes, gets error 0x05, while a real BAOS object server also answers
        /// services such as GetServerItem and GetDatapointDescription.
        /// </summary>
        byte[] answer(byte[] req)
        {
            if (req.Length < 6 || req[0] != BaosFrame.MAIN_SERVICE)
            {
                return error(req.Length > 1 ? req[1] : (byte)0, 0x05);
            }
            ushort start = BaosFrame.getUShort(req, 2);
            lock (datapoints)
            {
                if (req[1] == BaosFrame.GET_DATAPOINT_VALUE)
                {
                    byte[] v;
                    // Each read must ask for exactly one datapoint, and the filter byte is never
                    // read. A real gateway also returns ranges of several datapoints and puts the
                    // datapoint's state flags where this answer always has 0.
                    if (BaosFrame.getUShort(req, 4) != 1 || !datapoints.TryGetValue(start, out v))
                    {
                        return error(req[1], 0x07);
                    }
                    byte[] res = new byte[10 + v.Length];
                    res[0] = BaosFrame.MAIN_SERVICE;
                    res[1] = BaosFrame.GET_DATAPOINT_VALUE | BaosFrame.RESPONSE;
                    BaosFrame.putUShort(res, 2, start);
                    BaosFrame.putUShort(res, 4, 1);
                    BaosFrame.putUShort(res, 6, start);
                    res[8] = 0;
                    res[9] = (byte)v.Length;
                    Array.Copy(v, 0, res, 10, v.Length);
                    return res;
                }
                if (req[1] == BaosFrame.SET_DATAPOINT_VALUE && req.Length >= 10)
                {
                    ushort id = BaosFrame.getUShort(req, 6);
                    byte[] v;
                    if (!datapoints.TryGetValue(id, out v))
                    {
                        return error(req[1], 0x07);
                    }
                    if (req[9] != v.Length || req.Length < 10 + v.Length)
                    {
                        return error(req[1], 0x09);
                    }
                    // The command byte at index 8 is not read, so the value is always stored and
                    // nothing goes out on a bus. On a real gateway that byte chooses whether the
                    // value is set, sent on the bus, or both.
                    byte[] nv = new byte[v.Length];
                    Array.Copy(req, 10, nv, 0, nv.Length);
                    if (nv.Length == 1)
                    {
                        // 1-bit controlled: the value bit counts only when the control bit is set
                        nv[0] = (nv[0] & 2) != 0 ? (byte)(nv[0] & 1) : v[0];
                    }
                    datapoints[id] = nv;
                    return error(req[1], 0x00);
                }
            }
            return error(req[1], 0x05);
        }

        /// <summary>Response without datapoints: start 0, count 0, error code (0 = done).</summary>
        static byte[] error(byte subService, byte code)
        {
            return new byte[] { BaosFrame.MAIN_SERVICE, (byte)(subService | BaosFrame.RESPONSE), 0, 0, 0, 0, code };
        }

        /// <summary>Start command: KnxBaos.exe &lt;ip&gt; [&lt;id&gt;=on|off|&lt;Wh&gt; ...]</summary>
        public static void Main(string[] args)
        {
            BaosGateway g = new BaosGateway(args.Length > 0 ? args[0] : "127.0.0.1");
            for (int i = 1; i < args.Length; i++)
            {
                string[] kv = args[i].Split('=');
                ushort id = ushort.Parse(kv[0]);
                if (kv[1] == "on" || kv[1] == "off") g.setSwitch(id, kv[1] == "on");
                else g.setCounter(id, uint.Parse(kv[1]));
            }
            g.start();
            Console.WriteLine("BAOS-Gateway (Stand-in) auf {0}:{1}", args.Length > 0 ? args[0] : "127.0.0.1", BaosConnection.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
