// Stand-in for Microsoft SQL Server (not the real product): TDS 7.4 packet and token encoding for the stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>Reads and writes TDS messages (packets of up to PacketSize bytes) on one client socket.</summary>
	class TdsStream
	{
		readonly Stream m_stream;
		public int PacketSize = 4096;
		public TdsStream(Stream s) { m_stream = s; }

		void ReadExactly(byte[] buf, int off, int len)
		{
			while (len > 0)
			{
				int n = m_stream.Read(buf, off, len);
				if (n <= 0) throw new EndOfStreamException();
				off += n; len -= n;
			}
		}

		/// <summary>Reads one whole message; status of its first packet (RESETCONNECTION flag) is returned.</summary>
		public byte[] ReadMessage(out byte type, out byte status)
		{
			var ms = new MemoryStream();
			var hdr = new byte[8];
			type = 0; status = 0;
			bool first = true;
			while (true)
			{
				ReadExactly(hdr, 0, 8);
				int len = (hdr[2] << 8) | hdr[3];
				if (first) { type = hdr[0]; status = hdr[1]; first = false; }
				var body = new byte[len - 8];
				ReadExactly(body, 0, body.Length);
				ms.Write(body, 0, body.Length);
				if ((hdr[1] & 0x01) != 0) break;
			}
			return ms.ToArray();
		}

		public void WriteMessage(byte type, byte[] data)
		{
			int max = PacketSize - 8;
			int off = 0; byte id = 1;
			do
			{
				int n = Math.Min(max, data.Length - off);
				bool last = off + n >= data.Length;
				var pkt = new byte[n + 8];
				pkt[0] = type; pkt[1] = (byte)(last ? 1 : 0);
				pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)((n + 8) & 0xFF);
				// Bytes 4 and 5 of the header stay zero, whereas SQL Server puts the session's
				// process id there.
				pkt[6] = id++;
				Buffer.BlockCopy(data, off, pkt, 8, n);
				m_stream.Write(pkt, 0, pkt.Length);
				off += n;
			} while (off < data.Length);
			m_stream.Flush();
		}
	}

	/// <summary>Kinds of result columns the stand-in sends (chosen so SqlClient yields the CLR types the code casts to).</summary>
	enum ColKind { Int, BigInt, SmallInt, Bit, Float, Real, Decimal, DateTime2, Date, NVarChar, NVarCharMax, VarBinaryMax }

	class ColInfo
	{
		public string Name;
		public ColKind Kind;
		public int Scale;
	}

	/// <summary>Builds the token stream of one tabular-result message.</summary>
	class TokenWriter
	{
		public readonly MemoryStream Ms = new MemoryStream();
		readonly BinaryWriter w;
		// Latin1_General_CI_AS-like collation (LCID 1033, case-insensitive, sort id 52 = code page 1252).
		public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		public TokenWriter() { w = new BinaryWriter(Ms, Encoding.Unicode); }

		public byte[] ToArray() => Ms.ToArray();
		public int Length => (int)Ms.Length;

		void BVarChar(string s) { s = s ?? ""; w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
		void UsVarChar(string s) { s = s ?? ""; w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

		public void EnvChange(byte type, string newV, string oldV)
		{
			var tmp = new MemoryStream(); var tw = new BinaryWriter(tmp);
			tw.Write(type);
			tw.Write((byte)newV.Length); tw.Write(Encoding.Unicode.GetBytes(newV));
			tw.Write((byte)oldV.Length); tw.Write(Encoding.Unicode.GetBytes(oldV));
			w.Write((byte)0xE3); w.Write((ushort)tmp.Length); w.Write(tmp.ToArray());
		}

		public void EnvChangeCollation()
		{
			w.Write((byte)0xE3); w.Write((ushort)(1 + 1 + 5 + 1));
			w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0);
		}

		public void Message(bool error, int number, byte state, byte cls, string text, int line = 1)
		{
			var tmp = new MemoryStream(); var tw = new BinaryWriter(tmp);
			tw.Write(number); tw.Write(state); tw.Write(cls);
			tw.Write((ushort)text.Length); tw.Write(Encoding.Unicode.GetBytes(text));
			string srv = Program.ServerName;
			tw.Write((byte)srv.Length); tw.Write(Encoding.Unicode.GetBytes(srv));
			tw.Write((byte)0);
			// The procedure name is always empty and the line number is 1 unless one is passed,
			// whereas SQL Server reports the procedure and the line where the message was raised.
			tw.Write(line);
			w.Write((byte)(error ? 0xAA : 0xAB)); w.Write((ushort)tmp.Length); w.Write(tmp.ToArray());
		}

		public void LoginAck()
		{
			string prog = "Microsoft SQL Server";
			var tmp = new MemoryStream(); var tw = new BinaryWriter(tmp);
			tw.Write((byte)1);
			// The TDS and server versions are fixed, whatever the client asked for in LOGIN7,
			// while SQL Server answers with the TDS version it negotiates with the client.
			tw.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
			tw.Write((byte)prog.Length); tw.Write(Encoding.Unicode.GetBytes(prog));
			tw.Write(new byte[] { 15, 0, 0x07, 0xD0 });
			w.Write((byte)0xAD); w.Write((ushort)tmp.Length); w.Write(tmp.ToArray());
		}

		public const ushort DONE_MORE = 0x1, DONE_ERROR = 0x2, DONE_COUNT = 0x10, DONE_ATTN = 0x20;

		public void Done(byte token, ushort status, ushort curCmd, long count)
		{
			w.Write(token); w.Write(status); w.Write(curCmd); w.Write(count);
		}

		public void ReturnStatus(int v) { w.Write((byte)0x79); w.Write(v); }

		public void ColMetadata(List<ColInfo> cols)
		{
			w.Write((byte)0x81); w.Write((ushort)cols.Count);
			foreach (var c in cols)
			{
				w.Write((uint)0); w.Write((ushort)0x0009); // nullable, updateable (read/write unknown)
				switch (c.Kind)
				{
					case ColKind.Int: w.Write((byte)0x26); w.Write((byte)4); break;
					case ColKind.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
					case ColKind.SmallInt: w.Write((byte)0x26); w.Write((byte)2); break;
					case ColKind.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
					case ColKind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
					case ColKind.Real: w.Write((byte)0x6D); w.Write((byte)4); break;
					// Decimal columns always claim precision 38, datetime2 scale 7 and nvarchar a
					// length of 8000 bytes, where SQL Server sends each column's declared
					// precision, scale or length.
					case ColKind.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)38); w.Write((byte)c.Scale); break;
					case ColKind.DateTime2: w.Write((byte)0x2A); w.Write((byte)7); break;
					case ColKind.Date: w.Write((byte)0x28); break;
					case ColKind.NVarChar: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
					case ColKind.NVarCharMax: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
					case ColKind.VarBinaryMax: w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
				}
				BVarChar(c.Name);
			}
		}

		static readonly DateTime Epoch1 = new DateTime(1, 1, 1);

		public void Row(List<ColInfo> cols, object[] vals)
		{
			w.Write((byte)0xD1);
			for (int i = 0; i < cols.Count; i++)
			{
				object v = vals[i];
				bool nul = v == null || v is DBNull;
				switch (cols[i].Kind)
				{
					case ColKind.Int:
						if (nul) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToInt32(v)); }
						break;
					case ColKind.BigInt:
						if (nul) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(v)); }
						break;
					case ColKind.SmallInt:
						if (nul) w.Write((byte)0); else { w.Write((byte)2); w.Write(Convert.ToInt16(v)); }
						break;
					case ColKind.Bit:
						if (nul) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(v) ? 1 : 0)); }
						break;
					case ColKind.Float:
						if (nul) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(v)); }
						break;
					case ColKind.Real:
						if (nul) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToSingle(v)); }
						break;
					case ColKind.Decimal:
						if (nul) { w.Write((byte)0); break; }
						{
							decimal d = Convert.ToDecimal(v);
							int[] bits = decimal.GetBits(d);
							int sc = (bits[3] >> 16) & 0xFF;
							bool neg = bits[3] < 0;
							var mant = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
							int target = cols[i].Scale;
							if (target >= sc) mant *= BigInteger.Pow(10, target - sc); else mant /= BigInteger.Pow(10, sc - target);
							var b = mant.ToByteArray();
							var b16 = new byte[16];
							Array.Copy(b, b16, Math.Min(16, b.Length));
							w.Write((byte)17); w.Write((byte)(neg ? 0 : 1)); w.Write(b16);
						}
						break;
					case ColKind.DateTime2:
						if (nul) { w.Write((byte)0); break; }
						{
							DateTime dt = (DateTime)v;
							long t = dt.TimeOfDay.Ticks; // 100 ns units = scale 7
							int days = (int)(dt.Date - Epoch1).TotalDays;
							w.Write((byte)8);
							w.Write((byte)(t & 0xFF)); w.Write((byte)((t >> 8) & 0xFF)); w.Write((byte)((t >> 16) & 0xFF)); w.Write((byte)((t >> 24) & 0xFF)); w.Write((byte)((t >> 32) & 0xFF));
							w.Write((byte)(days & 0xFF)); w.Write((byte)((days >> 8) & 0xFF)); w.Write((byte)((days >> 16) & 0xFF));
						}
						break;
					case ColKind.Date:
						if (nul) { w.Write((byte)0); break; }
						{
							int days = (int)(((DateTime)v).Date - Epoch1).TotalDays;
							w.Write((byte)3);
							w.Write((byte)(days & 0xFF)); w.Write((byte)((days >> 8) & 0xFF)); w.Write((byte)((days >> 16) & 0xFF));
						}
						break;
					case ColKind.NVarChar:
						if (nul) w.Write((ushort)0xFFFF);
						else { var b = Encoding.Unicode.GetBytes(Convert.ToString(v)); w.Write((ushort)b.Length); w.Write(b); }
						break;
					case ColKind.NVarCharMax:
					case ColKind.VarBinaryMax:
						if (nul) { w.Write(ulong.MaxValue); break; }
						{
							byte[] b = cols[i].Kind == ColKind.VarBinaryMax ? (byte[])v : Encoding.Unicode.GetBytes(Convert.ToString(v));
							w.Write((ulong)b.Length);
							if (b.Length > 0) { w.Write((uint)b.Length); w.Write(b); }
							w.Write((uint)0);
						}
						break;
				}
			}
		}
	}

	/// <summary>Reads request payloads (LOGIN7, RPC parameters).</summary>
	class TdsReader
	{
		readonly byte[] b; public int Pos;
		public TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }
		public bool Eof => Pos >= b.Length;
		public byte U8() => b[Pos++];
		public ushort U16() { var v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
		public int I32() { var v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
		public uint U32() { var v = BitConverter.ToUInt32(b, Pos); Pos += 4; return v; }
		public long I64() { var v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
		public ulong U64() { var v = BitConverter.ToUInt64(b, Pos); Pos += 8; return v; }
		public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
		public string UStr(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
		public string BVarChar() => UStr(U8());
		public string UsVarChar() => UStr(U16());

		public byte[] Plp()
		{
			ulong total = U64();
			if (total == ulong.MaxValue) return null;
			var ms = new MemoryStream();
			while (true)
			{
				uint n = U32();
				if (n == 0) break;
				ms.Write(b, Pos, (int)n); Pos += (int)n;
			}
			return ms.ToArray();
		}
	}
}
