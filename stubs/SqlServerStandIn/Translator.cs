// Stand-in for Microsoft SQL Server (not the real product): T-SQL tokenizer and translation of the dialect
// this project uses into PostgreSQL statements (one PostgreSQL schema per SQL Server database).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>
	/// Translates T-SQL text into PostgreSQL statements. Tokenize turns the text into typed tokens.
	/// Split cuts those tokens into statements at top-level semicolons or where a statement keyword
	/// begins a new one. Translate hands each statement to TranslateStmt, turns any exception into
	/// an Error statement, and records the original text and each name's spelling under its
	/// lowercase form. TranslateStmt chooses by the first word: CREATE/ALTER TABLE, CREATE INDEX,
	/// SELECT … INTO, INSERT, UPDATE and DELETE get their own rewrites, while USE, CREATE DATABASE,
	/// BACKUP, SET FMTONLY, dropped constraints and added defaults come back as kinds with
	/// arguments for the caller to carry out. Expr rewrites name chains, known functions and TOP,
	/// and Emit renders tokens with identifiers quoted in lowercase.
	/// </summary>
	enum TK { Word, QIdent, Str, Num, Param, Sym, Raw }

	class Tok
	{
		public TK K; public string T;
		public Tok(TK k, string t) { K = k; T = t; }
		public bool Is(string w) => K == TK.Word && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
		public bool IsAny(params string[] ws) => K == TK.Word && ws.Any(w => string.Equals(T, w, StringComparison.OrdinalIgnoreCase));
		public bool Sym(string s) => K == TK.Sym && T == s;
		public bool IsName => K == TK.Word || K == TK.QIdent;
		public override string ToString() => K + ":" + T;
	}

	enum StKind { Sql, Noop, Use, CreateDb, Backup, FmtOnly, DropConstraint, AddDefault, Error }

	/// <summary>One translated statement.</summary>
	class PgStmt
	{
		public StKind Kind = StKind.Sql;
		public string Sql;          // PostgreSQL text
		public string Arg, Arg2;    // database name / file / table + constraint
		public ushort CurCmd;       // TDS current command for DONE
		public bool Count;          // DONE carries a row count
		public string Original;     // T-SQL text (for the log)
		public List<string> After = new List<string>();
		public List<Tok> Default;
		public bool SelectInto;
		public string EmptyTable;   // INSERT/UPDATE with '' values: table whose column types decide what '' becomes
		public List<string> Declared = new List<string>(); // names declared by CREATE/ALTER TABLE     // SELECT … INTO: Arg = new table, Arg2 = source table   // AddDefault: the T-SQL default expression
		public Dictionary<string, string> Names = new Dictionary<string, string>();
	}

	static class Translator
	{
		// ---------------- tokenizer ----------------
		public static List<Tok> Tokenize(string s)
		{
			var r = new List<Tok>();
			int i = 0, n = s.Length;
			while (i < n)
			{
				char c = s[i];
				if (char.IsWhiteSpace(c)) { i++; continue; }
				if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
				if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
				if (c == '[')
				{
					var sb = new StringBuilder(); i++;
					while (i < n) { if (s[i] == ']') { if (i + 1 < n && s[i + 1] == ']') { sb.Append(']'); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
					r.Add(new Tok(TK.QIdent, sb.ToString())); continue;
				}
				if (c == '"')
				{
					var sb = new StringBuilder(); i++;
					while (i < n) { if (s[i] == '"') { if (i + 1 < n && s[i + 1] == '"') { sb.Append('"'); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
					r.Add(new Tok(TK.QIdent, sb.ToString())); continue;
				}
				if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
				if (c == '\'')
				{
					var sb = new StringBuilder(); i++;
					while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
					r.Add(new Tok(TK.Str, sb.ToString())); continue;
				}
				if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
				{
					int st = i; i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
					r.Add(new Tok(TK.Num, s.Substring(st, i - st))); continue;
				}
				if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
				{
					int st = i;
					while (i < n && char.IsDigit(s[i])) i++;
					if (i < n && s[i] == '.') { i++; while (i < n && char.IsDigit(s[i])) i++; }
					if (i + 1 < n && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
					{ i += 2; while (i < n && char.IsDigit(s[i])) i++; }
					r.Add(new Tok(TK.Num, s.Substring(st, i - st))); continue;
				}
				if (c == '@')
				{
					int st = i; i++; while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
					r.Add(new Tok(TK.Param, s.Substring(st, i - st))); continue;
				}
				if (char.IsLetter(c) || c == '_' || c == '#')
				{
					int st = i; while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
					r.Add(new Tok(TK.Word, s.Substring(st, i - st))); continue;
				}
				if (i + 1 < n)
				{
					string two = s.Substring(i, 2);
					if (two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "!<" || two == "!>" || two == "||")
					{ r.Add(new Tok(TK.Sym, two == "!<" ? ">=" : two == "!>" ? "<=" : two)); i += 2; continue; }
				}
				r.Add(new Tok(TK.Sym, c.ToString())); i++;
			}
			return r;
		}

		// ---------------- statement splitting ----------------
		static readonly string[] Starters = { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "USE", "SET", "BACKUP", "RESTORE", "TRUNCATE", "DECLARE", "EXEC", "EXECUTE", "PRINT", "GO", "GRANT" };

		public static List<List<Tok>> Split(List<Tok> toks)
		{
			var res = new List<List<Tok>>();
			var cur = new List<Tok>();
			int depth = 0; string kind = null; bool seenSet = false, seenValues = false;
			for (int i = 0; i < toks.Count; i++)
			{
				var t = toks[i];
				if (t.Sym(";") && depth == 0) { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); continue; }
				if (depth == 0 && t.K == TK.Word && cur.Count > 0 && Starts(t, cur[cur.Count - 1], i + 1 < toks.Count ? toks[i + 1] : null, kind, seenSet, seenValues))
				{ res.Add(cur); cur = new List<Tok>(); }
				if (cur.Count == 0) { kind = t.T.ToUpperInvariant(); seenSet = false; seenValues = false; }
				if (t.Sym("(")) depth++;
				else if (t.Sym(")")) depth--;
				else if (depth == 0 && kind == "UPDATE" && t.Is("SET")) seenSet = true;
				else if (depth == 0 && kind == "INSERT" && (t.Is("VALUES") || t.Is("SELECT"))) seenValues = true;
				cur.Add(t);
			}
			if (cur.Count > 0) res.Add(cur);
			return res;
		}

		static bool Starts(Tok t, Tok prev, Tok next, string kind, bool seenSet, bool seenValues)
		{
			string w = t.T.ToUpperInvariant();
			if (!Starters.Contains(w)) return false;
			switch (w)
			{
				case "SELECT":
					if (prev.IsAny("UNION", "ALL", "EXCEPT", "INTERSECT", "AS")) return false;
					if (kind == "INSERT" && !seenValues) return false;
					return true;
				case "INSERT": case "DELETE": case "UPDATE":
					if (w != "INSERT" && prev.Is("ON") && (kind == "CREATE" || kind == "ALTER")) return false; // ON DELETE / ON UPDATE of a foreign key
					if (prev.Sym(",") ) return false;
					return true;
				case "ALTER":
					return next != null && next.IsAny("TABLE", "VIEW", "DATABASE", "INDEX");
				case "DROP":
					if (kind == "ALTER") return next != null && next.IsAny("TABLE", "VIEW", "DATABASE", "INDEX");
					return true;
				case "SET":
					if (kind == "UPDATE" && !seenSet) return false;
					if (prev.IsAny("DELETE", "UPDATE")) return false; // ON DELETE SET NULL
					return true;
				default: return true;
			}
		}

		// ---------------- helpers ----------------
		public static string Lower(string s) => s.ToLowerInvariant();
		public static string QI(string name) => "\"" + Lower(name).Replace("\"", "\"\"") + "\"";

		static int Match(List<Tok> s, int open)
		{
			int d = 0;
			for (int i = open; i < s.Count; i++)
			{
				if (s[i].Sym("(")) d++;
				else if (s[i].Sym(")")) { d--; if (d == 0) return i; }
			}
			return s.Count - 1;
		}

		static List<List<Tok>> SplitCommas(List<Tok> s)
		{
			var r = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
			foreach (var t in s)
			{
				if (t.Sym("(")) d++; else if (t.Sym(")")) d--;
				if (d == 0 && t.Sym(",")) { r.Add(cur); cur = new List<Tok>(); continue; }
				cur.Add(t);
			}
			if (cur.Count > 0) r.Add(cur);
			return r;
		}

		static List<Tok> Sub(List<Tok> s, int from, int to) => s.GetRange(from, Math.Max(0, to - from));

		public static string Emit(List<Tok> toks)
		{
			var sb = new StringBuilder();
			Tok prev = null;
			foreach (var t in toks)
			{
				bool space = prev != null && !(t.Sym(",") || t.Sym(")") || t.Sym(".") || prev.Sym("(") || prev.Sym(".")
					|| (t.Sym("(") && (prev.K == TK.Word || prev.K == TK.QIdent) && !prev.IsAny("IN", "AS", "VALUES", "ON", "AND", "OR", "NOT", "EXISTS", "FROM", "JOIN", "WHERE", "SELECT", "KEY", "UNIQUE", "INTO", "TABLE", "INCLUDE"))) ;
				if (space) sb.Append(' ');
				switch (t.K)
				{
					case TK.QIdent: sb.Append(QI(t.T)); break;
					// SQL Server ignores trailing blanks when it compares strings with =
					case TK.Str: sb.Append('\'').Append((prev != null && prev.Sym("=") ? t.T.TrimEnd(' ') : t.T).Replace("'", "''")).Append('\''); break;
					case TK.Num:
						if (t.T.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) sb.Append("'\\x").Append(t.T.Substring(2)).Append("'::bytea");
						else sb.Append(t.T);
						break;
					default: sb.Append(t.T); break;
				}
				prev = t;
			}
			return sb.ToString();
		}

		/// <summary>T-SQL data type → PostgreSQL type.</summary>
		static string MapType(string name, List<Tok> args, bool forCast = false)
		{
			string a = args == null || args.Count == 0 ? null : Emit(args);
			switch (name.ToLowerInvariant())
			{
				case "int": case "integer": return "integer";
				case "bigint": return "bigint";
				case "smallint": return "smallint";
				case "bit": return "boolean";
				case "float": return a != null && int.TryParse(a, out int p) && p <= 24 ? "real" : "double precision";
				case "real": return "real";
				case "decimal": case "numeric": return "numeric(" + (a ?? "18,0") + ")";
				// Both types keep three fractional-second digits here and drop any precision
				// argument, while SQL Server's datetime2 keeps seven by default.
				case "datetime": case "datetime2": return "timestamp(3)";
				case "date": return "date";
				case "time": return "time";
				case "char": case "nchar": case "varchar": case "nvarchar": case "text": case "ntext":
					// Length arguments are dropped for these text types, so too-long strings are
					// stored whole, whereas SQL Server rejects them with a truncation error. The
					// binary types on the next line likewise lose their length.
					return forCast ? "text" : "citext";
				case "varbinary": case "binary": case "image": return "bytea";
				default: return name;
			}
		}

		/// <summary>Reads a type at s[i] (name and optional (args)); returns the index after it.</summary>
		static int ReadType(List<Tok> s, int i, out string pgType, bool forCast = false)
		{
			string name = s[i].T; i++;
			List<Tok> args = null;
			if (i < s.Count && s[i].Sym("(")) { int e = Match(s, i); args = Sub(s, i + 1, e); i = e + 1; }
			if (args != null && args.Count == 1 && args[0].Is("max")) args = null;
			pgType = MapType(name, args, forCast);
			return i;
		}

		// ---------------- expression-level translation ----------------
		public static List<Tok> Expr(List<Tok> s)
		{
			var o = new List<Tok>();
			var limits = new List<KeyValuePair<int, string>>();
			int depth = 0;
			for (int i = 0; i < s.Count; i++)
			{
				var t = s[i];
				Tok nx = i + 1 < s.Count ? s[i + 1] : null;
				if (t.Sym("{")) { if (nx != null && nx.Is("fn")) i++; else if (nx != null && nx.IsAny("d", "t", "ts")) i++; continue; }
				if (t.Sym("}")) continue;
				if (t.Sym("(")) { depth++; o.Add(t); continue; }
				if (t.Sym(")"))
				{
					for (int k = limits.Count - 1; k >= 0; k--)
						if (limits[k].Key == depth) { o.Add(new Tok(TK.Raw, "LIMIT " + limits[k].Value)); limits.RemoveAt(k); }
					depth--; o.Add(t); continue;
				}
				// name chains: db.dbo.t, db..t, dbo.t
				if (t.IsName && nx != null && nx.Sym("."))
				{
					var parts = new List<Tok> { t };
					int j = i + 1;
					while (j < s.Count && s[j].Sym("."))
					{
						if (j + 1 < s.Count && s[j + 1].IsName) { parts.Add(s[j + 1]); j += 2; }
						else if (j + 1 < s.Count && s[j + 1].Sym(".")) { parts.Add(null); j += 1; }
						else break;
					}
					bool star = j < s.Count && s[j].Sym(".") && j + 1 < s.Count && s[j + 1].Sym("*");
					if (parts.Count >= 3 && (parts[1] == null || parts[1].Is("dbo") || (parts[1].K == TK.QIdent && parts[1].T.Equals("dbo", StringComparison.OrdinalIgnoreCase))))
					{
						parts.RemoveAt(1);
						parts[0] = new Tok(TK.QIdent, parts[0].T);
					}
					else if (parts.Count >= 2 && parts[0] != null && parts[0].T.Equals("dbo", StringComparison.OrdinalIgnoreCase))
						parts.RemoveAt(0);
					for (int k = 0; k < parts.Count; k++) { if (k > 0) o.Add(new Tok(TK.Sym, ".")); o.Add(parts[k]); }
					if (star) { o.Add(new Tok(TK.Sym, ".")); o.Add(new Tok(TK.Sym, "*")); j += 2; }
					i = j - 1;
					continue;
				}
				if (t.K == TK.Word && nx != null && nx.Sym("("))
				{
					string fn = t.T.ToUpperInvariant();
					int close = Match(s, i + 1);
					var inner = Sub(s, i + 2, close);
					switch (fn)
					{
						case "ISNULL": o.Add(new Tok(TK.Word, "ms_isnull")); continue;
						case "LEN": o.Add(new Tok(TK.Word, "ms_len")); continue;
						case "PATINDEX": o.Add(new Tok(TK.Word, "ms_patindex")); continue;
						case "DAY": o.Add(new Tok(TK.Word, "ms_day")); continue;
						case "MONTH": o.Add(new Tok(TK.Word, "ms_month")); continue;
						case "GETDATE":
							o.Add(new Tok(TK.Raw, "localtimestamp(3)")); i = close; continue;
						case "DATEADD":
							{
								var args = SplitCommas(inner);
								var rest = new List<Tok>();
								for (int k = 1; k < args.Count; k++) { if (k > 1) rest.Add(new Tok(TK.Sym, ",")); rest.AddRange(args[k]); }
								o.Add(new Tok(TK.Raw, "ms_" + fn.ToLowerInvariant() + "('" + args[0][0].T.ToLowerInvariant() + "', " + Emit(Expr(rest)) + ")"));
								i = close; continue;
							}
						case "CONVERT":
							{
								var args = SplitCommas(inner);
								// The optional third style argument of CONVERT is ignored, so
								// values are not formatted the way SQL Server formats them for a
								// given style.
								ReadType(args[0], 0, out string pgt, true);
								o.Add(new Tok(TK.Raw, "CAST(" + Emit(Expr(args[1])) + " AS " + pgt + ")"));
								i = close; continue;
							}
						case "CAST":
							{
								int asAt = -1, d = 0;
								for (int k = 0; k < inner.Count; k++) { if (inner[k].Sym("(")) d++; else if (inner[k].Sym(")")) d--; else if (d == 0 && inner[k].Is("AS")) asAt = k; }
								if (asAt > 0)
								{
									ReadType(inner, asAt + 1, out string pgt, true);
									o.Add(new Tok(TK.Raw, "CAST(" + Emit(Expr(Sub(inner, 0, asAt))) + " AS " + pgt + ")"));
									i = close; continue;
								}
								break;
							}
					}
				}
				if (t.Is("TOP") && o.Count > 0 && (o[o.Count - 1].IsAny("SELECT", "DISTINCT", "ALL")))
				{
					string n;
					if (nx != null && nx.Sym("(")) { int e = Match(s, i + 1); n = Emit(Expr(Sub(s, i + 2, e))); i = e; }
					else { n = nx.K == TK.Param ? nx.T : nx.T; i++; }
					limits.Add(new KeyValuePair<int, string>(depth, n));
					continue;
				}
				o.Add(t);
			}
			foreach (var l in limits) o.Add(new Tok(TK.Raw, "LIMIT " + l.Value));
			return o;
		}

		// ---------------- statements ----------------
		public static List<PgStmt> Translate(string sql)
		{
			var res = new List<PgStmt>();
			foreach (var st in Split(Tokenize(sql)))
			{
				PgStmt p;
				try { p = TranslateStmt(st); }
				catch (Exception e) { p = new PgStmt { Kind = StKind.Error, Sql = "translation failed: " + e.Message }; }
				p.Original = Emit(st);
				foreach (var t in st) if (t.IsName && !p.Names.ContainsKey(Lower(t.T))) p.Names[Lower(t.T)] = t.T;
				res.Add(p);
			}
			return res;
		}

		static PgStmt TranslateStmt(List<Tok> s)
		{
			var p = new PgStmt();
			string w = s[0].T.ToUpperInvariant();
			Tok s1 = s.Count > 1 ? s[1] : null;
			switch (w)
			{
				case "SET":
					if (s1 != null && s1.Is("FMTONLY")) { p.Kind = StKind.FmtOnly; p.Arg = s.Count > 2 ? s[2].T.ToUpperInvariant() : "OFF"; return p; }
					// SET options other than FMTONLY, such as NOCOUNT or IDENTITY_INSERT, change
					// nothing here, whereas SQL Server applies them to the session.
					p.Kind = StKind.Noop; return p;
				// PRINT returns no message and GRANT changes no permission here. SQL Server sends
				// PRINT text to the client as an informational message and records the grant.
				case "GO": case "PRINT": case "GRANT":
					p.Kind = StKind.Noop; return p;
				case "USE":
					p.Kind = StKind.Use; p.Arg = s1.T; return p;
				case "CREATE":
					if (s1.Is("DATABASE")) { p.Kind = StKind.CreateDb; p.Arg = s[2].T; return p; }
					if (s1.Is("TABLE")) return CreateTable(s, p);
					if (s1.IsAny("INDEX", "UNIQUE", "CLUSTERED", "NONCLUSTERED")) return CreateIndex(s, p);
					p.Sql = Emit(Expr(s)); return p;
				case "ALTER":
					if (s1.Is("TABLE")) return AlterTable(s, p);
					p.Sql = Emit(Expr(s)); return p;
				case "BACKUP":
					{
						// BACKUP DATABASE name TO DISK = file [WITH ...]
						p.Kind = StKind.Backup;
						// Only the database name and the DISK target are read; any WITH options of
						// the BACKUP statement are ignored, unlike SQL Server, which applies them.
						p.Arg = s[2].T; // @parameter or name
						int to = s.FindIndex(x => x.Is("DISK"));
						p.Arg2 = s[to + 2].T;
						return p;
					}
				case "RESTORE":
					// RESTORE is rejected with an error instead of restoring the database as SQL
					// Server does.
					p.Kind = StKind.Error; p.Sql = "RESTORE is not supported by this server"; return p;
				case "SELECT":
					{
						var e = Expr(s);
						int d = 0, into = -1, from = -1;
						for (int k = 0; k < e.Count; k++)
						{
							if (e[k].Sym("(")) d++; else if (e[k].Sym(")")) d--;
							else if (d == 0 && into < 0 && e[k].Is("INTO")) into = k;
							else if (d == 0 && into >= 0 && from < 0 && e[k].Is("FROM")) from = k;
						}
						if (into > 0)
						{
							var tgt = Sub(e, into + 1, from < 0 ? e.Count : from);
							var q = Sub(e, 0, into);
							if (from > 0) q.AddRange(Sub(e, from, e.Count));
							p.Sql = "CREATE TABLE " + Emit(tgt) + " AS " + Emit(q);
							p.Count = true; p.SelectInto = true;
							p.Arg = Emit(tgt);
							p.Arg2 = from > 0 ? FromTable(e, from) : null;
							return p;
						}
						NameUnnamed(e);
						p.Sql = Emit(e); p.CurCmd = 0xC1; p.Count = true; return p;
					}
				case "INSERT":
					{
						var e = Expr(s);
						if (!e[1].Is("INTO")) e.Insert(1, new Tok(TK.Word, "INTO"));
						MarkEmptyInsert(e, p);
						p.Sql = Emit(e); p.CurCmd = 0xC3; p.Count = true; return p;
					}
				case "DELETE":
					{
						var e = Expr(s);
						if (!e[1].Is("FROM")) e.Insert(1, new Tok(TK.Word, "FROM"));
						p.Sql = Emit(e); p.CurCmd = 0xC4; p.Count = true; return p;
					}
				case "UPDATE":
					{
						var e = Expr(s);
						// SET a.col = … → SET col = …
						int d = 0; bool inSet = false;
						for (int k = 0; k < e.Count; k++)
						{
							if (e[k].Sym("(")) d++; else if (e[k].Sym(")")) d--;
							if (d != 0) continue;
							if (e[k].Is("SET")) { inSet = true; StripQual(e, k + 1); continue; }
							if (e[k].IsAny("FROM", "WHERE")) inSet = false;
							if (inSet && e[k].Sym(",")) StripQual(e, k + 1);
						}
						MarkEmptyUpdate(e, p);
						p.Sql = Emit(e); p.CurCmd = 0xC5; p.Count = true; return p;
					}
				default:
					p.Sql = Emit(Expr(s)); return p;
			}
		}

		/// <summary>SQL Server turns '' into 0 / 1900-01-01 for number, bit and date columns: such values are marked
		/// /*E:column*/'' and resolved by the session from the column's type.</summary>
		static void MarkEmptyInsert(List<Tok> e, PgStmt p)
		{
			int open = e.FindIndex(x => x.Sym("("));
			int vals = e.FindIndex(x => x.Is("VALUES"));
			if (open < 0 || vals < open) return;
			int close = Match(e, open);
			var cols = SplitCommas(Sub(e, open + 1, close)).Select(c => c.Count == 1 ? Lower(c[0].T) : null).ToList();
			bool any = false;
			for (int k = vals + 1; k < e.Count; k++)
			{
				if (!e[k].Sym("(")) continue;
				int end = Match(e, k);
				int idx = 0, d = 0;
				for (int j = k + 1; j < end; j++)
				{
					if (e[j].Sym("(")) d++; else if (e[j].Sym(")")) d--;
					else if (d == 0 && e[j].Sym(",")) idx++;
					else if (d == 0 && e[j].K == TK.Str && e[j].T.Length == 0 && idx < cols.Count && cols[idx] != null
						&& (e[j - 1].Sym(",") || e[j - 1].Sym("(")) && (e[j + 1].Sym(",") || e[j + 1].Sym(")")))
					{ e[j] = new Tok(TK.Raw, "/*E:" + cols[idx] + "*/''"); any = true; }
				}
				k = end;
			}
			if (any) p.EmptyTable = Emit(Sub(e, 2, open));
		}

		static void MarkEmptyUpdate(List<Tok> e, PgStmt p)
		{
			int set = e.FindIndex(x => x.Is("SET"));
			if (set < 0) return;
			bool any = false;
			for (int k = set + 1; k + 2 < e.Count; k++)
			{
				if (e[k].IsAny("FROM", "WHERE")) break;
				if (e[k].IsName && e[k + 1].Sym("=") && e[k + 2].K == TK.Str && e[k + 2].T.Length == 0 && (k + 3 >= e.Count || e[k + 3].Sym(",") || e[k + 3].IsAny("WHERE", "FROM")))
				{ e[k + 2] = new Tok(TK.Raw, "/*E:" + Lower(e[k].T) + "*/''"); any = true; }
			}
			if (any) p.EmptyTable = Emit(Sub(e, 1, set));
		}

		/// <summary>Result columns without a name (expressions without alias) come back nameless as from SQL Server:
		/// they get the alias "__unnamed" that the session sends as an empty name.</summary>
		static void NameUnnamed(List<Tok> e)
		{
			int start = 1;
			while (start < e.Count && e[start].IsAny("DISTINCT", "ALL")) start++;
			int d = 0, end = e.Count;
			for (int k = start; k < e.Count; k++)
			{
				if (e[k].Sym("(")) d++; else if (e[k].Sym(")")) d--;
				else if (d == 0 && e[k].IsAny("FROM", "INTO", "UNION", "WHERE", "ORDER", "GROUP", "EXCEPT", "INTERSECT", "HAVING")) { end = k; break; }
			}
			var inserts = new List<int>();
			int itemStart = start; d = 0;
			for (int k = start; k <= end; k++)
			{
				if (k < end && e[k].Sym("(")) { d++; continue; }
				if (k < end && e[k].Sym(")")) { d--; continue; }
				if (k == end || (d == 0 && e[k].Sym(",")))
				{
					var it = Sub(e, itemStart, k);
					bool plain = it.Count > 0 && it.All(x => x.IsName || x.Sym(".") || x.Sym("*")) && !it[0].Sym(".");
					bool aliased = it.Count >= 2 && it[it.Count - 1].IsName && !it[it.Count - 1].IsAny("END", "NULL") && !it[it.Count - 2].Sym(".")
						&& (it[it.Count - 2].Is("AS") || it[it.Count - 2].Sym(")") || it[it.Count - 2].IsName || it[it.Count - 2].K == TK.Str || it[it.Count - 2].K == TK.Num || it[it.Count - 2].K == TK.Raw);
					if (it.Count > 0 && !plain && !aliased && !(it.Count == 3 && it[0].IsName && it[1].Sym("=")) && !it.Any(x => x.Sym("=") && it.IndexOf(x) == 1)) inserts.Add(k);
					itemStart = k + 1;
				}
			}
			for (int i = inserts.Count - 1; i >= 0; i--) e.Insert(inserts[i], new Tok(TK.Raw, "AS \"__unnamed\""));
		}

		static string FromTable(List<Tok> e, int from)
		{
			int j = from + 1; var parts = new List<Tok>();
			while (j < e.Count && (e[j].IsName || e[j].Sym("."))) { parts.Add(e[j]); j++; if (j < e.Count && !e[j].Sym(".") && !e[j - 1].Sym(".")) break; }
			return Emit(parts);
		}

		static void StripQual(List<Tok> e, int k)
		{
			if (k + 3 < e.Count && e[k].IsName && e[k + 1].Sym(".") && e[k + 2].IsName && e[k + 3].Sym("="))
				e.RemoveRange(k, 2);
		}

		static int NameEnd(List<Tok> s, int i)
		{
			while (i < s.Count && (s[i].IsName || s[i].Sym(".")) && !(s[i].K == TK.Word && s[i].IsAny("ADD", "ALTER", "DROP", "WITH", "ON", "CHECK", "NOCHECK"))) i++;
			return i;
		}

		static string LastPart(List<Tok> name)
		{
			var n = name.LastOrDefault(x => x.IsName);
			return n == null ? "" : Lower(n.T);
		}

		static readonly string[] ColMods = { "NOT", "NULL", "CONSTRAINT", "PRIMARY", "UNIQUE", "IDENTITY", "CHECK", "REFERENCES", "COLLATE", "DEFAULT", "ROWGUIDCOL", "SPARSE", "FOR" };

		/// <summary>Column definition "name type modifiers" → PostgreSQL; DF_ constraint names go to ms_defaults.</summary>
		static string ColumnDef(List<Tok> it, string table, PgStmt p)
		{
			var sb = new StringBuilder();
			string col = it[0].T;
			p.Declared.Add(col);
			sb.Append(QI(col));
			int i = 1;
			string pgt = null;
			if (i < it.Count && it[i].IsName && !it[i].IsAny(ColMods)) { i = ReadType(it, i, out pgt); sb.Append(' ').Append(pgt); }
			string cname = null;
			while (i < it.Count)
			{
				var t = it[i];
				// The seed and increment in IDENTITY(seed, increment) are skipped, so numbering
				// follows PostgreSQL's identity defaults rather than starting at the given seed
				// and stepping by the given increment as in SQL Server.
				if (t.Is("IDENTITY")) { i++; if (i < it.Count && it[i].Sym("(")) i = Match(it, i) + 1; sb.Append(" GENERATED BY DEFAULT AS IDENTITY"); continue; }
				if (t.Is("NOT") && i + 1 < it.Count && it[i + 1].Is("NULL")) { sb.Append(" NOT NULL"); i += 2; continue; }
				if (t.Is("NULL")) { sb.Append(" NULL"); i++; continue; }
				if (t.Is("CONSTRAINT")) { cname = it[i + 1].T; i += 2; continue; }
				if (t.Is("DEFAULT"))
				{
					i++;
					int e = i;
					if (it[i].Sym("(")) e = Match(it, i) + 1;
					else { if (it[i].Sym("-")) e++; e++; if (e < it.Count && it[e].Sym("(")) e = Match(it, e) + 1; }
					sb.Append(" DEFAULT ").Append(DefaultExpr(Sub(it, i, e), pgt));
					if (cname != null) p.After.Add(RegDefault(cname, table, col));
					cname = null;
					i = e; continue;
				}
				if (t.IsAny("PRIMARY", "UNIQUE"))
				{
					if (cname != null) sb.Append(" CONSTRAINT ").Append(QI(cname));
					cname = null;
					sb.Append(t.Is("PRIMARY") ? " PRIMARY KEY" : " UNIQUE");
					i += t.Is("PRIMARY") ? 2 : 1;
					while (i < it.Count && it[i].IsAny("CLUSTERED", "NONCLUSTERED")) i++;
					continue;
				}
				// A COLLATE clause is dropped together with its collation name, so the column does
				// not get the collation that SQL Server would apply.
				if (t.Is("COLLATE")) { i += 2; continue; }
				if (t.IsAny("ROWGUIDCOL", "SPARSE")) { i++; continue; }
				sb.Append(' ').Append(Emit(Expr(Sub(it, i, it.Count)))); break;
			}
			return sb.ToString();
		}

		static string RegDefault(string name, string table, string col) =>
			"INSERT INTO public.ms_defaults(sch, name, tbl, col) VALUES (current_schema(), '" + Lower(name).Replace("'", "''") + "', '" + table.Replace("'", "''") + "', '" + Lower(col).Replace("'", "''") + "')";

		public static string DefaultExpr(List<Tok> e, string pgt)
		{
			// strip redundant parentheses
			while (e.Count >= 2 && e[0].Sym("(") && Match(e, 0) == e.Count - 1) e = Sub(e, 1, e.Count - 1);
			bool num = e.Count == 1 && e[0].K == TK.Num || e.Count == 2 && e[0].Sym("-") && e[1].K == TK.Num;
			if (num && pgt != null && (pgt.StartsWith("timestamp") || pgt == "date"))
				return "('1900-01-01'::timestamp + (" + Emit(e) + ") * interval '1 day')";
			if (num && pgt == "citext") return "'" + Emit(e) + "'";
			bool empty = e.Count == 1 && e[0].K == TK.Str && e[0].T.Trim().Length == 0;
			if (empty && pgt != null && (pgt == "integer" || pgt == "smallint" || pgt == "bigint" || pgt == "real" || pgt == "boolean" || pgt.StartsWith("double") || pgt.StartsWith("numeric"))) return "0";
			if (empty && pgt != null && (pgt.StartsWith("timestamp") || pgt == "date")) return "'1900-01-01'";
			return "(" + Emit(Expr(e)) + ")";
		}

		/// <summary>Table constraint: [CONSTRAINT n] PRIMARY KEY|UNIQUE [CLUSTERED] (cols ASC) WITH (…) ON [PRIMARY].</summary>
		static string TableConstraint(List<Tok> it)
		{
			var sb = new StringBuilder();
			int i = 0;
			if (it[0].Is("CONSTRAINT")) { sb.Append("CONSTRAINT ").Append(QI(it[1].T)).Append(' '); i = 2; }
			if (it[i].IsAny("PRIMARY", "UNIQUE"))
			{
				sb.Append(it[i].Is("PRIMARY") ? "PRIMARY KEY" : "UNIQUE");
				i += it[i].Is("PRIMARY") ? 2 : 1;
				while (i < it.Count && it[i].IsAny("CLUSTERED", "NONCLUSTERED")) i++;
				int e = Match(it, i);
				var cols = Sub(it, i + 1, e).Where(x => !x.IsAny("ASC", "DESC")).ToList();
				sb.Append(" (").Append(Emit(Expr(cols))).Append(')');
				return sb.ToString();
			}
			// FOREIGN KEY / CHECK: keep, without WITH/ON options
			var rest = Sub(it, i, it.Count);
			int w = rest.FindIndex(x => x.IsAny("WITH") );
			if (w >= 0) rest = Sub(rest, 0, w);
			sb.Append(Emit(Expr(rest)));
			return sb.ToString();
		}

		static PgStmt CreateTable(List<Tok> s, PgStmt p)
		{
			int open = s.FindIndex(x => x.Sym("("));
			var name = Expr(Sub(s, 2, open));
			string table = LastPart(name);
			var tn = name.LastOrDefault(x => x.IsName); if (tn != null) p.Declared.Add(tn.T);
			int close = Match(s, open);
			var items = SplitCommas(Sub(s, open + 1, close));
			var outItems = new List<string>();
			foreach (var it in items)
			{
				if (it.Count == 0) continue;
				if (it[0].IsAny("CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK") && !(it[0].K == TK.QIdent)) outItems.Add(TableConstraint(it));
				else outItems.Add(ColumnDef(it, table, p));
			}
			p.Sql = "CREATE TABLE " + Emit(name) + " (" + string.Join(", ", outItems) + ")";
			return p;
		}

		static PgStmt CreateIndex(List<Tok> s, PgStmt p)
		{
			int i = 1; bool unique = false;
			while (!s[i].Is("INDEX")) { if (s[i].Is("UNIQUE")) unique = true; i++; }
			string iname = s[i + 1].T;
			int on = i + 2; // ON
			int open = s.FindIndex(on, x => x.Sym("("));
			var tname = Expr(Sub(s, on + 1, open));
			int close = Match(s, open);
			var cols = Expr(Sub(s, open + 1, close));
			var sb = new StringBuilder("CREATE ");
			if (unique) sb.Append("UNIQUE ");
			string full = LastPart(tname) + "_" + Lower(iname);
			sb.Append("INDEX ").Append(QI(full.Length > 63 ? full.Substring(0, 63) : full)).Append(" ON ").Append(Emit(tname)).Append(" (").Append(Emit(cols)).Append(')');
			int k = close + 1;
			if (k < s.Count && s[k].Is("INCLUDE")) { int e = Match(s, k + 1); sb.Append(" INCLUDE (").Append(Emit(Expr(Sub(s, k + 2, e)))).Append(')'); k = e + 1; }
			if (k < s.Count && s[k].Is("WHERE")) { int e = s.FindIndex(k, x => x.Is("WITH")); if (e < 0) e = s.Count; sb.Append(' ').Append(Emit(Expr(Sub(s, k, e)))); }
			p.Sql = sb.ToString();
			return p;
		}

		static PgStmt AlterTable(List<Tok> s, PgStmt p)
		{
			int ne = NameEnd(s, 2);
			var name = Expr(Sub(s, 2, ne));
			string table = LastPart(name);
			int i = ne;
			if (i < s.Count && s[i].Is("WITH")) i += 2; // WITH CHECK / NOCHECK
			// ALTER TABLE … CHECK or NOCHECK CONSTRAINT does nothing here, while SQL Server turns
			// checking of that constraint on or off.
			if (i < s.Count && s[i].IsAny("CHECK", "NOCHECK") && i + 1 < s.Count && s[i + 1].Is("CONSTRAINT")) { p.Kind = StKind.Noop; return p; }
			var actions = new List<string>();
			string head = "ALTER TABLE " + Emit(name) + " ";
			if (s[i].Is("ADD"))
			{
				foreach (var it in SplitCommas(Sub(s, i + 1, s.Count)))
				{
					int j = 0; string cname = null;
					if (it[0].Is("CONSTRAINT")) { cname = it[1].T; j = 2; }
					if (it[j].Is("DEFAULT"))
					{
						int f = it.FindIndex(j, x => x.Is("FOR"));
						string col = it[f + 1].T;
						if (cname != null) p.After.Add(RegDefault(cname, table, col));
						// the default's form depends on the column type, looked up at run time
						p.Kind = StKind.AddDefault; p.Arg = Emit(name); p.Arg2 = Lower(col); p.Sql = table; p.Default = Sub(it, j + 1, f);
						return p;
					}
					else if (it[j].IsAny("PRIMARY", "UNIQUE", "FOREIGN", "CHECK") && it[j].K == TK.Word)
						actions.Add("ADD " + TableConstraint(it));
					else
						actions.Add("ADD COLUMN " + ColumnDef(it, table, p));
				}
			}
			else if (s[i].Is("ALTER") && s[i + 1].Is("COLUMN"))
			{
				string col = s[i + 2].T;
				int e = ReadType(s, i + 3, out string pgt);
				actions.Add("ALTER COLUMN " + QI(col) + " TYPE " + pgt + " USING " + QI(col) + "::" + pgt);
				if (e + 1 < s.Count && s[e].Is("NOT") && s[e + 1].Is("NULL")) actions.Add("ALTER COLUMN " + QI(col) + " SET NOT NULL");
				else if (e < s.Count && s[e].Is("NULL")) actions.Add("ALTER COLUMN " + QI(col) + " DROP NOT NULL");
			}
			else if (s[i].Is("DROP"))
			{
				if (s[i + 1].Is("COLUMN"))
				{
					foreach (var it in SplitCommas(Sub(s, i + 2, s.Count))) actions.Add("DROP COLUMN " + Emit(Expr(it)));
				}
				else
				{
					int j = i + 1;
					if (s[j].Is("CONSTRAINT")) j++;
					if (s[j].Is("IF")) j += 2;
					p.Kind = StKind.DropConstraint; p.Arg = Emit(name); p.Arg2 = Lower(s[j].T); p.Sql = table;
					return p;
				}
			}
			else { p.Sql = Emit(Expr(s)); return p; }
			p.Sql = head + string.Join(", ", actions);
			return p;
		}
	}
}
