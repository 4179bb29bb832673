// Stand-in for Microsoft SQL Server (not the real product): one client connection — PRELOGIN, LOGIN7, SQL batches,
// RPC sp_executesql, ATTENTION — executed on its own PostgreSQL connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
	class Session
	{
		readonly TcpClient m_client;
		TdsStream m_tds;
		NpgsqlConnection m_pg;
		string m_loginDb = "master";
		string m_db = "master";
		bool m_fmtOnly;

		public Session(TcpClient c) { m_client = c; }

		public void Run()
		{
			try
			{
				m_tds = new TdsStream(m_client.GetStream());
				while (true)
				{
					byte[] msg = m_tds.ReadMessage(out byte type, out byte status);
					if ((status & 0x18) != 0 && m_pg != null) Reset();
					switch (type)
					{
						case 0x12: PreLogin(msg); break;
						case 0x10: if (!Login(msg)) return; break;
						case 0x01: Batch(msg); break;
						case 0x03: Rpc(msg); break;
						case 0x06:
							{
								var tw = new TokenWriter(); tw.Done(0xFD, TokenWriter.DONE_ATTN, 0, 0);
								m_tds.WriteMessage(4, tw.ToArray()); break;
							}
						case 0x0E:
							{
								var tw = new TokenWriter(); tw.Done(0xFD, 0, 0, 0);
								m_tds.WriteMessage(4, tw.ToArray()); break;
							}
						default: Program.Log("unknown TDS message type " + type); return;
					}
				}
			}
			catch (EndOfStreamException) { }
			catch (IOException) { }
			catch (Exception e) { Program.Log("session error: " + e); }
			finally
			{
				try { m_pg?.Dispose(); } catch { }
				try { m_client.Close(); } catch { }
			}
		}

		void PreLogin(byte[] msg)
		{
			// options: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS off
			var opts = new List<(byte, byte[])>
			{
				(0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
				(1, new byte[] { 2 }),
				(2, new byte[] { 0 }),
				(3, new byte[0]),
				(4, new byte[] { 0 }),
			};
			var ms = new MemoryStream();
			int off = opts.Count * 5 + 1;
			foreach (var o in opts) { ms.WriteByte(o.Item1); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off); ms.WriteByte((byte)(o.Item2.Length >> 8)); ms.WriteByte((byte)o.Item2.Length); off += o.Item2.Length; }
			ms.WriteByte(0xFF);
			foreach (var o in opts) ms.Write(o.Item2, 0, o.Item2.Length);
			m_tds.WriteMessage(4, ms.ToArray());
		}

		static string LoginStr(byte[] m, int at, bool pwd = false)
		{
			int off = BitConverter.ToUInt16(m, at), len = BitConverter.ToUInt16(m, at + 2);
			var b = new byte[len * 2];
			Buffer.BlockCopy(m, off, b, 0, b.Length);
			if (pwd) for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)(((x & 0x0F) << 4) | (x >> 4)); }
			return Encoding.Unicode.GetString(b);
		}

		bool Login(byte[] m)
		{
			int packetSize = BitConverter.ToInt32(m, 8);
			string user = LoginStr(m, 40), pwd = LoginStr(m, 44, true), db = LoginStr(m, 68);
			if (string.IsNullOrEmpty(db)) db = "master";
			var tw = new TokenWriter();
			// Only the one configured user name and password are accepted, with the name compared
			// case-insensitively, whereas SQL Server checks the login against its own server
			// logins.
			if (!string.Equals(user, Program.User, StringComparison.OrdinalIgnoreCase) || pwd != Program.Password)
			{
				tw.Message(true, 18456, 1, 14, "Login failed for user '" + user + "'.");
				tw.Done(0xFD, TokenWriter.DONE_ERROR, 0, 0);
				m_tds.WriteMessage(4, tw.ToArray());
				Program.Log("login refused for user '" + user + "'");
				return false;
			}
			m_pg = new NpgsqlConnection(Program.PgConn);
			m_pg.Open();
			if (!DbExists(db))
			{
				tw.Message(true, 4060, 1, 11, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
				tw.Message(true, 18456, 1, 14, "Login failed for user '" + user + "'.");
				tw.Done(0xFD, TokenWriter.DONE_ERROR, 0, 0);
				m_tds.WriteMessage(4, tw.ToArray());
				return false;
			}
			m_loginDb = db;
			SetDb(db);
			if (packetSize >= 512 && packetSize <= 32767) m_tds.PacketSize = packetSize; else packetSize = m_tds.PacketSize;
			tw.EnvChange(1, db, "master");
			tw.Message(false, 5701, 2, 0, "Changed database context to '" + db + "'.");
			tw.EnvChangeCollation();
			tw.EnvChange(2, "us_english", "");
			tw.LoginAck();
			tw.EnvChange(4, packetSize.ToString(), "4096");
			tw.Done(0xFD, 0, 0, 0);
			m_tds.WriteMessage(4, tw.ToArray());
			return true;
		}

		/// <summary>
		/// A database here is a PostgreSQL schema, found by its lowercased name, so CREATE
		/// DATABASE, USE and the login database all work on schemas inside one PostgreSQL database,
		/// whereas SQL Server keeps each database as a separate database.
		/// </summary>
		bool DbExists(string db)
		{
			using (var c = new NpgsqlCommand("SELECT 1 FROM pg_namespace WHERE nspname = @n", m_pg))
			{
				c.Parameters.AddWithValue("n", db.ToLowerInvariant());
				return c.ExecuteScalar() != null;
			}
		}

		void SetDb(string db)
		{
			// Under this datestyle, ambiguous date strings are read day first, while SQL Server
			// under us_english, the language the login reports, reads them month first.
			using (var c = new NpgsqlCommand("SET search_path TO " + Translator.QI(db) + ", public; SET datestyle TO 'ISO, DMY'", m_pg)) c.ExecuteNonQuery();
			m_db = db;
		}

		/// <summary>
		/// A reset request only clears FMTONLY and returns to the login database here, while SQL
		/// Server's connection reset also drops temporary tables, restores SET options and rolls
		/// back open transactions.
		/// </summary>
		void Reset()
		{
			m_fmtOnly = false;
			if (!string.Equals(m_db, m_loginDb, StringComparison.OrdinalIgnoreCase)) SetDb(m_loginDb);
		}

		static int SkipAllHeaders(byte[] m)
		{
			if (m.Length >= 4)
			{
				int total = BitConverter.ToInt32(m, 0);
				if (total >= 4 && total <= m.Length && total < 1024) return total;
			}
			return 0;
		}

		void Batch(byte[] m)
		{
			int off = SkipAllHeaders(m);
			string sql = Encoding.Unicode.GetString(m, off, m.Length - off);
			var tw = new TokenWriter();
			Execute(sql, null, tw, false);
			m_tds.WriteMessage(4, tw.ToArray());
		}

		void Rpc(byte[] m)
		{
			var r = new TdsReader(m, SkipAllHeaders(m));
			var tw = new TokenWriter();
			while (!r.Eof)
			{
				ushort nl = r.U16();
				string proc = null; int procId = 0;
				if (nl == 0xFFFF) procId = r.U16(); else proc = r.UStr(nl);
				r.U16(); // option flags
				var prms = new List<KeyValuePair<string, object>>();
				var types = new List<NpgsqlDbType>();
				while (!r.Eof)
				{
					byte b0 = m[r.Pos];
					if (b0 == 0x80 || b0 == 0xFF || b0 == 0xFE) { r.Pos++; break; } // batch separator
					string pname = r.BVarChar();
					r.U8(); // status
					object v = ReadParam(r, out NpgsqlDbType t);
					prms.Add(new KeyValuePair<string, object>(pname, v)); types.Add(t);
				}
				// Only sp_executesql runs, by name or by its id, and every other procedure gets
				// error 2812, whereas SQL Server runs any stored procedure it holds.
				bool isExec = procId == 10 || (proc != null && proc.TrimStart('[').StartsWith("sp_executesql", StringComparison.OrdinalIgnoreCase));
				if (!isExec)
				{
					tw.Message(true, 2812, 62, 16, "Could not find stored procedure '" + (proc ?? procId.ToString()) + "'.");
					tw.Done(0xFE, TokenWriter.DONE_ERROR, 0, 0);
					continue;
				}
				string stmt = prms.Count > 0 ? Convert.ToString(prms[0].Value) : "";
				var np = new List<NpgsqlParameter>();
				// The parameter declaration string in the second argument is skipped, so each
				// value's type comes from its own TDS type code and not from the declared SQL
				// type, as it would in SQL Server.
				for (int i = 2; i < prms.Count; i++)
				{
					var p = new NpgsqlParameter(prms[i].Key.TrimStart('@'), types[i]) { Value = prms[i].Value ?? DBNull.Value };
					np.Add(p);
				}
				// SET FMTONLY inside sp_executesql (SqlClient puts it there for a parameterized SchemaOnly/FillSchema)
				// ends with the call, as SQL Server restores SET options when the procedure returns.
				bool fmtOnly = m_fmtOnly;
				Execute(stmt, np, tw, true);
				m_fmtOnly = fmtOnly;
				tw.ReturnStatus(0);
				tw.Done(0xFE, 0, 0xE0, 0);
			}
			m_tds.WriteMessage(4, tw.ToArray());
		}

		static readonly DateTime D1900 = new DateTime(1900, 1, 1), D0001 = new DateTime(1, 1, 1);

		static object ReadParam(TdsReader r, out NpgsqlDbType t)
		{
			byte type = r.U8();
			t = NpgsqlDbType.Unknown;
			switch (type)
			{
				case 0x26: // INTN
					{
						r.U8(); int len = r.U8();
						t = len == 8 ? NpgsqlDbType.Bigint : len == 2 ? NpgsqlDbType.Smallint : NpgsqlDbType.Integer;
						if (len == 0) return null;
						if (len == 1) { t = NpgsqlDbType.Smallint; return (short)r.U8(); }
						if (len == 2) return (short)r.U16();
						if (len == 4) return r.I32();
						return r.I64();
					}
				case 0x30: t = NpgsqlDbType.Smallint; return (short)r.U8();
				case 0x34: t = NpgsqlDbType.Smallint; return (short)r.U16();
				case 0x38: t = NpgsqlDbType.Integer; return r.I32();
				case 0x7F: t = NpgsqlDbType.Bigint; return r.I64();
				case 0x32: t = NpgsqlDbType.Boolean; return r.U8() != 0;
				case 0x68: { r.U8(); t = NpgsqlDbType.Boolean; int len = r.U8(); return len == 0 ? null : (object)(r.U8() != 0); }
				case 0x3E: t = NpgsqlDbType.Double; return BitConverter.Int64BitsToDouble(r.I64());
				case 0x6D:
					{
						r.U8(); int len = r.U8(); t = NpgsqlDbType.Double;
						if (len == 0) return null;
						if (len == 4) { var b = r.Bytes(4); return (double)BitConverter.ToSingle(b, 0); }
						return BitConverter.Int64BitsToDouble(r.I64());
					}
				case 0x6A: case 0x6C:
					{
						r.U8(); r.U8(); int scale = r.U8(); t = NpgsqlDbType.Numeric;
						int len = r.U8(); if (len == 0) return null;
						bool pos = r.U8() == 1;
						var mag = r.Bytes(len - 1);
						var bi = new System.Numerics.BigInteger(mag.Concat(new byte[] { 0 }).ToArray());
						decimal d = (decimal)bi; for (int i = 0; i < scale; i++) d /= 10;
						return pos ? d : -d;
					}
				case 0x6E: case 0x3C: case 0x7A:
					{
						int len = type == 0x3C ? 8 : type == 0x7A ? 4 : (r.U8() > 0 ? r.U8() : 0);
						t = NpgsqlDbType.Numeric;
						if (len == 0) return null;
						long v = len == 4 ? r.I32() : ((long)r.I32() << 32) | r.U32();
						return v / 10000m;
					}
				case 0x6F: case 0x3D: case 0x3A:
					{
						int len = type == 0x3D ? 8 : type == 0x3A ? 4 : -1;
						t = NpgsqlDbType.Timestamp;
						if (type == 0x6F) { r.U8(); len = r.U8(); }
						if (len == 0) return null;
						if (len == 4) { int days = r.U16(); int mins = r.U16(); return D1900.AddDays(days).AddMinutes(mins); }
						{ int days = r.I32(); uint ticks = r.U32(); return D1900.AddDays(days).AddMilliseconds(ticks * 10.0 / 3.0); }
					}
				case 0x28:
					{
						t = NpgsqlDbType.Date; int len = r.U8(); if (len == 0) return null;
						var b = r.Bytes(3); int days = b[0] | (b[1] << 8) | (b[2] << 16); return D0001.AddDays(days);
					}
				case 0x2A: case 0x29: case 0x2B:
					{
						int scale = r.U8(); int len = r.U8();
						t = type == 0x29 ? NpgsqlDbType.Time : NpgsqlDbType.Timestamp;
						if (len == 0) return null;
						var b = r.Bytes(len);
						int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
						long tv = 0; for (int i = tl - 1; i >= 0; i--) tv = (tv << 8) | b[i];
						for (int i = scale; i < 7; i++) tv *= 10;
						if (type == 0x29) return new TimeSpan(tv);
						// For datetimeoffset, the last two bytes (the offset) are read but never
						// used, so the value comes out as its UTC date and time without a zone.
						int days = b[tl] | (b[tl + 1] << 8) | (b[tl + 2] << 16);
						return D0001.AddDays(days).AddTicks(tv);
					}
				case 0xE7: case 0xEF: case 0xA7: case 0xAF:
					{
						int max = r.U16(); r.Bytes(5);
						bool uni = type == 0xE7 || type == 0xEF;
						t = NpgsqlDbType.Unknown;
						byte[] b;
						if (max == 0xFFFF) b = r.Plp();
						else { int len = r.U16(); if (len == 0xFFFF) return null; b = r.Bytes(len); }
						if (b == null) return null;
						return uni ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);
					}
				case 0x63: case 0x23:
					{
						r.I32(); r.Bytes(5); t = NpgsqlDbType.Unknown;
						int len = r.I32(); if (len == -1) return null;
						var b = r.Bytes(len);
						return type == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);
					}
				case 0x22:
					{
						r.I32(); t = NpgsqlDbType.Bytea; int len = r.I32(); if (len == -1) return null; return r.Bytes(len);
					}
				case 0xA5: case 0xAD:
					{
						int max = r.U16(); t = NpgsqlDbType.Bytea;
						if (max == 0xFFFF) return r.Plp();
						int len = r.U16(); if (len == 0xFFFF) return null; return r.Bytes(len);
					}
				case 0x24:
					{
						r.U8(); int len = r.U8(); t = NpgsqlDbType.Uuid; if (len == 0) return null; return new Guid(r.Bytes(16));
					}
				default:
					// Any other type code, such as a table-valued, xml or sql_variant parameter,
					// ends the whole session through the catch in Run, while SQL Server accepts
					// these types.
					throw new NotSupportedException("RPC parameter type 0x" + type.ToString("X2"));
			}
		}

		/// <summary>Translates and runs a batch; writes the tokens of every statement.</summary>
		void Execute(string sql, List<NpgsqlParameter> prms, TokenWriter tw, bool inProc)
		{
			List<PgStmt> stmts;
			try { stmts = Translator.Translate(sql); }
			catch (Exception e)
			{
				Program.Log("FAILED to parse: " + sql + "\n   " + e.Message);
				tw.Message(true, 102, 1, 15, "Incorrect syntax: " + e.Message);
				tw.Done(inProc ? (byte)0xFF : (byte)0xFD, TokenWriter.DONE_ERROR, 0, 0);
				return;
			}
			if (stmts.Count == 0) { if (!inProc) tw.Done(0xFD, 0, 0, 0); return; }
			byte doneTok = inProc ? (byte)0xFF : (byte)0xFD;
			// Each later statement still runs after one fails, whereas SQL Server aborts the rest
			// of the batch for some errors, such as a conversion failure.
			for (int i = 0; i < stmts.Count; i++)
			{
				var st = stmts[i];
				ushort more = (ushort)(i < stmts.Count - 1 || inProc ? TokenWriter.DONE_MORE : 0);
				try
				{
					RunStmt(st, prms, tw, doneTok, more);
				}
				catch (PostgresException e)
				{
					Program.Log("FAILED: " + st.Original + "\n   PG: " + st.Sql + "\n   " + e.SqlState + " " + e.MessageText);
					tw.Message(true, MapError(e.SqlState), 1, 16, e.MessageText);
					tw.Done(doneTok, (ushort)(more | TokenWriter.DONE_ERROR), 0, 0);
				}
				catch (Exception e) when (!(e is IOException))
				{
					Program.Log("FAILED: " + st.Original + "\n   PG: " + st.Sql + "\n   " + e.Message);
					tw.Message(true, 50000, 1, 16, e.Message);
					tw.Done(doneTok, (ushort)(more | TokenWriter.DONE_ERROR), 0, 0);
					if (m_pg.State != ConnectionState.Open) { m_pg.Dispose(); m_pg = new NpgsqlConnection(Program.PgConn); m_pg.Open(); SetDb(m_db); }
				}
			}
		}

		static int MapError(string state)
		{
			switch (state)
			{
				case "42P01": return 208;
				case "42703": return 207;
				case "42P07": return 2714;
				case "42701": return 2705;
				case "23505": return 2627;
				case "23502": return 515;
				case "22P02": case "22007": case "22008": return 245;
				case "42601": return 102;
				case "42883": return 195;
				case "3F000": return 2760;
				default: return 50000;
			}
		}

		void RunStmt(PgStmt st, List<NpgsqlParameter> prms, TokenWriter tw, byte doneTok, ushort more)
		{
			if (Program.LogAll) Program.Log("T-SQL: " + st.Original + "\n   PG: " + st.Sql);
			switch (st.Kind)
			{
				case StKind.Noop:
					tw.Done(doneTok, more, 0, 0); return;
				case StKind.FmtOnly:
					m_fmtOnly = st.Arg == "ON"; tw.Done(doneTok, more, 0, 0); return;
				case StKind.Error:
					Program.Log("FAILED: " + st.Original + "\n   " + st.Sql);
					tw.Message(true, 102, 1, 15, st.Sql);
					tw.Done(doneTok, (ushort)(more | TokenWriter.DONE_ERROR), 0, 0); return;
				case StKind.Use:
					if (!DbExists(st.Arg))
					{
						tw.Message(true, 911, 1, 16, "Database '" + st.Arg + "' does not exist. Make sure that the name is entered correctly.");
						tw.Done(doneTok, (ushort)(more | TokenWriter.DONE_ERROR), 0, 0); return;
					}
					string old = m_db;
					SetDb(st.Arg);
					tw.EnvChange(1, st.Arg, old);
					tw.Message(false, 5701, 1, 0, "Changed database context to '" + st.Arg + "'.");
					tw.Done(doneTok, more, 0, 0); return;
				case StKind.CreateDb:
					if (DbExists(st.Arg))
					{
						tw.Message(true, 1801, 3, 16, "Database '" + st.Arg + "' already exists. Choose a different database name.");
						tw.Done(doneTok, (ushort)(more | TokenWriter.DONE_ERROR), 0, 0); return;
					}
					using (var c = new NpgsqlCommand("CREATE SCHEMA " + Translator.QI(st.Arg), m_pg)) c.ExecuteNonQuery();
					tw.Done(doneTok, more, 0, 0); return;
				case StKind.AddDefault:
					{
						string type;
						using (var c = new NpgsqlCommand("SELECT format_type(a.atttypid, a.atttypmod) FROM pg_attribute a WHERE a.attrelid = (quote_ident(current_schema()) || '.' || quote_ident(@t))::regclass AND a.attname = @c", m_pg))
						{
							c.Parameters.AddWithValue("t", st.Sql); c.Parameters.AddWithValue("c", st.Arg2);
							type = c.ExecuteScalar() as string;
						}
						if (type == "timestamp(3) without time zone" || type == "timestamp without time zone") type = "timestamp";
						string sql = "ALTER TABLE " + st.Arg + " ALTER COLUMN " + Translator.QI(st.Arg2) + " SET DEFAULT " + Translator.DefaultExpr(st.Default, type);
						using (var c = new NpgsqlCommand(sql, m_pg)) c.ExecuteNonQuery();
						foreach (var a in st.After) using (var c2 = new NpgsqlCommand(a, m_pg)) c2.ExecuteNonQuery();
						tw.Done(doneTok, more, 0, 0); return;
					}
				case StKind.Backup:
					Backup(st, prms, tw, doneTok, more); return;
				case StKind.DropConstraint:
					{
						string col = null;
						using (var c = new NpgsqlCommand("SELECT col FROM public.ms_defaults WHERE sch = current_schema() AND name = @n AND tbl = @t", m_pg))
						{
							c.Parameters.AddWithValue("n", st.Arg2); c.Parameters.AddWithValue("t", st.Sql);
							col = c.ExecuteScalar() as string;
						}
						string sql = col != null
							? "ALTER TABLE " + st.Arg + " ALTER COLUMN " + Translator.QI(col) + " DROP DEFAULT; DELETE FROM public.ms_defaults WHERE sch = current_schema() AND name = '" + st.Arg2.Replace("'", "''") + "'"
							: "ALTER TABLE " + st.Arg + " DROP CONSTRAINT " + Translator.QI(st.Arg2);
						using (var c = new NpgsqlCommand(sql, m_pg)) c.ExecuteNonQuery();
						tw.Done(doneTok, more, 0, 0); return;
					}
			}
			bool query = st.CurCmd == 0xC1;
			if (m_fmtOnly && !query) { tw.Done(doneTok, more, 0, 0); return; }
			string sqlText = st.EmptyTable != null ? ResolveEmpty(st) : st.Sql;
			using (var cmd = new NpgsqlCommand(sqlText, m_pg))
			{
				if (prms != null)
					foreach (var p in prms)
						if (st.Sql.IndexOf("@" + p.ParameterName, StringComparison.OrdinalIgnoreCase) >= 0)
							cmd.Parameters.Add(new NpgsqlParameter(p.ParameterName, p.NpgsqlDbType) { Value = p.Value });
				using (var rd = cmd.ExecuteReader(m_fmtOnly ? CommandBehavior.SchemaOnly : CommandBehavior.Default))
				{
					if (rd.FieldCount > 0)
					{
						var rows = new List<object[]>();
						// Every row is read into memory before any token is written, because the
						// column kinds depend on the values, while SQL Server streams rows as they
						// are produced.
						while (rd.Read()) { var v = new object[rd.FieldCount]; rd.GetValues(v); rows.Add(v); }
						var cols = Columns(rd, rows, st);
						tw.ColMetadata(cols);
						foreach (var row in rows) tw.Row(cols, row);
						tw.Done(doneTok, (ushort)(more | TokenWriter.DONE_COUNT), 0xC1, rows.Count);
						return;
					}
					rd.Close();
					int n = rd.RecordsAffected;
					foreach (var a in st.After) using (var c2 = new NpgsqlCommand(a, m_pg)) c2.ExecuteNonQuery();
					if (st.SelectInto) n = CopyIdentity(st.Arg, st.Arg2);
					RememberNames(st);
					if (st.Count && n >= 0) tw.Done(doneTok, (ushort)(more | TokenWriter.DONE_COUNT), st.CurCmd, n);
					else tw.Done(doneTok, more, st.CurCmd, 0);
				}
			}
		}

		/// <summary>Replaces /*E:col*/'' by what SQL Server makes of '' in that column's type.</summary>
		string ResolveEmpty(PgStmt st)
		{
			var types = new Dictionary<string, string>();
			using (var c = new NpgsqlCommand("SELECT attname, format_type(atttypid, atttypmod) FROM pg_attribute WHERE attrelid = '" + st.EmptyTable.Replace("'", "''") + "'::regclass AND attnum > 0", m_pg))
			using (var r = c.ExecuteReader()) while (r.Read()) types[r.GetString(0)] = r.GetString(1);
			return System.Text.RegularExpressions.Regex.Replace(st.Sql, @"/\*E:(.*?)\*/''", m =>
			{
				types.TryGetValue(m.Groups[1].Value, out string t);
				if (t == null) return "''";
				if (t.StartsWith("timestamp") || t == "date") return "'1900-01-01'";
				if (t == "boolean") return "false";
				if (t == "integer" || t == "smallint" || t == "bigint" || t == "real" || t.StartsWith("double")) return "0";
				return "''";
			});
		}

		void RememberNames(PgStmt st)
		{
			foreach (var d in st.Declared)
			{
				string l = d.ToLowerInvariant();
				if (d == l || Program.Names.ContainsKey(l)) continue;
				Program.Names[l] = d;
				using (var c = new NpgsqlCommand("INSERT INTO public.ms_names(lname, name) VALUES (@l, @n) ON CONFLICT (lname) DO NOTHING", m_pg))
				{
					c.Parameters.AddWithValue("l", l); c.Parameters.AddWithValue("n", d);
					c.ExecuteNonQuery();
				}
			}
		}

		/// <summary>SELECT INTO keeps the source's IDENTITY column (as SQL Server does); returns the new table's row count.</summary>
		int CopyIdentity(string target, string source)
		{
			if (source != null)
			{
				var cols = new List<string>();
				using (var c = new NpgsqlCommand("SELECT attname FROM pg_attribute WHERE attrelid = '" + source.Replace("'", "''") + "'::regclass AND attidentity <> ''", m_pg))
				using (var r = c.ExecuteReader()) while (r.Read()) cols.Add(r.GetString(0));
				foreach (var col in cols)
				{
					string q = Translator.QI(col);
					string sql = "ALTER TABLE " + target + " ALTER COLUMN " + q + " SET NOT NULL, ALTER COLUMN " + q + " ADD GENERATED BY DEFAULT AS IDENTITY; "
						+ "SELECT setval(pg_get_serial_sequence('" + target.Replace("'", "''") + "', '" + col.Replace("'", "''") + "'), coalesce(max(" + q + "), 0) + 1, false) FROM " + target;
					using (var c = new NpgsqlCommand(sql, m_pg)) c.ExecuteNonQuery();
				}
			}
			using (var c = new NpgsqlCommand("SELECT count(*) FROM " + target, m_pg)) return Convert.ToInt32(c.ExecuteScalar());
		}

		static List<ColInfo> Columns(NpgsqlDataReader rd, List<object[]> rows, PgStmt st)
		{
			var cols = new List<ColInfo>();
			System.Collections.ObjectModel.ReadOnlyCollection<Npgsql.Schema.NpgsqlDbColumn> schema = null;
			for (int i = 0; i < rd.FieldCount; i++)
			{
				string name = rd.GetName(i);
				if (name == "?column?" || name == "__unnamed") name = "";
				else if (st.Names.TryGetValue(name, out string orig)) name = orig;
				else if (Program.Names.TryGetValue(name, out string decl)) name = decl;
				var c = new ColInfo { Name = name };
				Type t = rd.GetFieldType(i);
				string dt = rd.GetDataTypeName(i);
				// A bigint result is announced as int when every value fits, and text as
				// nvarchar(max) only when some value exceeds 4000 characters, whereas SQL Server
				// types a column from its declaration, not from its values.
				if (t == typeof(int)) c.Kind = ColKind.Int;
				else if (t == typeof(long)) c.Kind = rows.All(r => r[i] is DBNull || ((long)r[i] >= int.MinValue && (long)r[i] <= int.MaxValue)) ? ColKind.Int : ColKind.BigInt;
				else if (t == typeof(short)) c.Kind = ColKind.SmallInt;
				else if (t == typeof(bool)) c.Kind = ColKind.Bit;
				else if (t == typeof(double)) c.Kind = ColKind.Float;
				else if (t == typeof(float)) c.Kind = ColKind.Real;
				else if (t == typeof(decimal))
				{
					c.Kind = ColKind.Decimal;
					if (schema == null) try { schema = rd.GetColumnSchema(); } catch { }
					int sc = schema != null && schema[i].NumericScale.HasValue ? schema[i].NumericScale.Value : -1;
					if (sc < 0) sc = rows.Select(r => r[i] is decimal d ? (decimal.GetBits(d)[3] >> 16) & 0xFF : 0).DefaultIfEmpty(0).Max();
					c.Scale = Math.Min(sc, 38);
				}
				else if (t == typeof(DateTime)) c.Kind = dt == "date" ? ColKind.Date : ColKind.DateTime2;
				else if (t == typeof(byte[])) c.Kind = ColKind.VarBinaryMax;
				else
				{
					c.Kind = rows.Any(r => !(r[i] is DBNull) && Convert.ToString(r[i]).Length > 4000) ? ColKind.NVarCharMax : ColKind.NVarChar;
					if (t != typeof(string))
						foreach (var r in rows) if (!(r[i] is DBNull)) r[i] = Convert.ToString(r[i], System.Globalization.CultureInfo.InvariantCulture);
				}
				cols.Add(c);
			}
			return cols;
		}

		/// <summary>BACKUP DATABASE name TO DISK = file: pg_dump of that database's schema into the file.</summary>
		void Backup(PgStmt st, List<NpgsqlParameter> prms, TokenWriter tw, byte doneTok, ushort more)
		{
			string Val(string s) => s.StartsWith("@") ? Convert.ToString(prms?.FirstOrDefault(p => string.Equals("@" + p.ParameterName, s, StringComparison.OrdinalIgnoreCase))?.Value) : s;
			string db = Val(st.Arg), file = Val(st.Arg2);
			string path = file.Replace('\\', '/');
			if (path.Length > 1 && path[1] == ':') path = path.Substring(2);
			var b = new NpgsqlConnectionStringBuilder(Program.PgConn);
			string dir = Path.GetDirectoryName(path);
			string err = null;
			if (!DbExists(db)) err = "Database '" + db + "' does not exist.";
			else if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir)) err = "Cannot open backup device '" + file + "'. Operating system error 3(The system cannot find the path specified.).";
			else
			{
				// BACKUP writes a pg_dump custom-format archive of the schema, after dropping any
				// drive letter from the path, rather than a SQL Server backup file that RESTORE
				// could read.
				var psi = new ProcessStartInfo("/usr/lib/postgresql/15/bin/pg_dump",
					"-h " + b.Host + " -p " + b.Port + " -U " + b.Username + " -Fc -n " + Translator.QI(db).Replace("\"", "\\\"") + " -f \"" + path + "\" " + b.Database)
				{ UseShellExecute = false, RedirectStandardError = true };
				using (var pr = Process.Start(psi))
				{
					string e = pr.StandardError.ReadToEnd();
					pr.WaitForExit();
					if (pr.ExitCode != 0) err = "BACKUP DATABASE failed: " + e.Trim();
				}
			}
			if (err != null)
			{
				Program.Log("FAILED: " + st.Original + "\n   " + err);
				tw.Message(true, 3201, 1, 16, err);
				tw.Message(true, 3013, 1, 16, "BACKUP DATABASE is terminating abnormally.");
				tw.Done(doneTok, (ushort)(more | TokenWriter.DONE_ERROR), 0, 0);
				return;
			}
			tw.Message(false, 3014, 1, 0, "BACKUP DATABASE successfully processed.");
			tw.Done(doneTok, more, 0, 0);
		}
	}
}
