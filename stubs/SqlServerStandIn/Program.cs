// Stand-in for Microsoft SQL Server (not the real product): listens for TDS on 127.0.0.1:1433, answers SQL Browser
// requests on UDP 1434 and hands every batch on to PostgreSQL (one schema per SQL Server database) through Npgsql.
// Login accepted: user/password from SQLSERVER_USER / SQLSERVER_PASSWORD (defaults sa / StandIn#1433) or args 1 and 2.
// PostgreSQL connection string: STANDIN_PG; ports: STANDIN_PORT (TCP, default 1433), STANDIN_BROWSER_PORT (UDP, default 1434).
// Started by scripts/sqlserver.sh.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Npgsql;

namespace SqlServerStandIn
{
	static class Program
	{
		public static string ServerName = "STANDIN";
		public static string User = "sa";
		public static string Password = "StandIn#1433";
		public static string PgConn;
		public static bool LogAll;
		public static int Port = 1433;
		public static int BrowserPort = 1434;
		/// <summary>Column and table names as declared in CREATE/ALTER TABLE (lower case → declared spelling), kept in public.ms_names.</summary>
		public static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> Names = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
		static readonly object LogLock = new object();

		public static void Log(string s)
		{
			lock (LogLock) { Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + " " + s); }
		}

		static int Main(string[] args)
		{
			User = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SQLSERVER_USER") ?? User;
			Password = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("SQLSERVER_PASSWORD") ?? Password;
			PgConn = Environment.GetEnvironmentVariable("STANDIN_PG") ?? "Host=127.0.0.1;Port=54315;Username=postgres;Database=postgres";
			PgConn += ";Enlist=false;Max Auto Prepare=0;Timeout=30;Command Timeout=0";
			LogAll = Environment.GetEnvironmentVariable("STANDIN_LOG_ALL") == "1";
			if (int.TryParse(Environment.GetEnvironmentVariable("STANDIN_PORT"), out int p)) Port = p;
			if (int.TryParse(Environment.GetEnvironmentVariable("STANDIN_BROWSER_PORT"), out int bp)) BrowserPort = bp;
			Setup();

			var udp = new Thread(Browser) { IsBackground = true };
			udp.Start();
			var l = new TcpListener(IPAddress.Loopback, Port);
			l.Start();
			TcpListener l6 = null;
			try { l6 = new TcpListener(IPAddress.IPv6Loopback, Port); l6.Start(); new Thread(() => Accept(l6)) { IsBackground = true }.Start(); } catch { }
			Log("SQL Server stand-in listening on 127.0.0.1:" + Port);
			Accept(l);
			return 0;
		}

		static void Accept(TcpListener l)
		{
			while (true)
			{
				var c = l.AcceptTcpClient();
				c.NoDelay = true;
				new Thread(() => new Session(c).Run()) { IsBackground = true }.Start();
			}
		}

		/// <summary>SQL Browser (SSRP): answers instance queries with this server's TCP port.</summary>
		static void Browser()
		{
			try
			{
				var u = new UdpClient(new IPEndPoint(IPAddress.Loopback, BrowserPort));
				while (true)
				{
					var ep = new IPEndPoint(IPAddress.Any, 0);
					var req = u.Receive(ref ep);
					if (req.Length == 0) continue;
					string inst = "MSSQLSERVER";
					if (req[0] == 0x04 && req.Length > 1) inst = Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0');
					if (req[0] != 0x02 && req[0] != 0x03 && req[0] != 0x04) continue;
					string resp = "ServerName;" + ServerName + ";InstanceName;" + inst + ";IsClustered;No;Version;15.0.2000.5;tcp;" + Port + ";;";
					var body = Encoding.ASCII.GetBytes(resp);
					var pkt = new byte[body.Length + 3];
					pkt[0] = 0x05; pkt[1] = (byte)(body.Length & 0xFF); pkt[2] = (byte)(body.Length >> 8);
					Buffer.BlockCopy(body, 0, pkt, 3, body.Length);
					u.Send(pkt, pkt.Length, ep);
				}
			}
			catch (Exception e) { Log("SQL Browser (UDP " + BrowserPort + ") not available: " + e.Message); }
		}

		/// <summary>Prepares the PostgreSQL database: extension citext, schema master and the helper functions the translation uses.</summary>
		static void Setup()
		{
			using (var c = new NpgsqlConnection(PgConn))
			{
				c.Open();
				// ms_patindex always matches case-insensitively (regexp flag 'i'), whereas SQL
				// Server's PATINDEX follows the collation. ms_unit maps any datepart it does not
				// know, such as microseconds or nanoseconds, to one millisecond, whereas SQL
				// Server's DATEADD rejects an unrecognized datepart with an error.
				string sql = @"
CREATE EXTENSION IF NOT EXISTS citext;
CREATE SCHEMA IF NOT EXISTS master;
UPDATE pg_cast SET castcontext = 'i' WHERE castsource = 'int4'::regtype AND casttarget = 'bool'::regtype;
CREATE TABLE IF NOT EXISTS public.ms_defaults(sch text, name text, tbl text, col text);
CREATE TABLE IF NOT EXISTS public.ms_names(lname text PRIMARY KEY, name text);
CREATE OR REPLACE FUNCTION public.ms_patindex(p text, s text) RETURNS integer AS $$
DECLARE r text := ''; i int := 1; c text; core text := p; lead bool := left(p, 1) = '%'; trail bool := right(p, 1) = '%'; m text[];
BEGIN
  IF lead THEN core := substr(core, 2); END IF;
  IF trail AND length(core) > 0 THEN core := left(core, -1); END IF;
  WHILE i <= length(core) LOOP
    c := substr(core, i, 1);
    IF c = '%' THEN r := r || '.*';
    ELSIF c = '_' THEN r := r || '.';
    ELSIF c = '[' THEN
      WHILE i <= length(core) AND substr(core, i, 1) <> ']' LOOP r := r || substr(core, i, 1); i := i + 1; END LOOP;
      r := r || ']';
    ELSIF c ~ '[A-Za-z0-9 ]' THEN r := r || c;
    ELSE r := r || '\' || c; END IF;
    i := i + 1;
  END LOOP;
  m := regexp_match(s, (CASE WHEN lead THEN '^(.*?)' ELSE '^()' END) || r || (CASE WHEN trail THEN '' ELSE '$' END), 'is');
  IF m IS NULL THEN RETURN 0; END IF;
  RETURN length(m[1]) + 1;
END$$ LANGUAGE plpgsql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_isnull(integer, integer) RETURNS integer AS 'SELECT coalesce($1, $2)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_isnull(bigint, bigint) RETURNS bigint AS 'SELECT coalesce($1, $2)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_isnull(double precision, double precision) RETURNS double precision AS 'SELECT coalesce($1, $2)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_isnull(numeric, numeric) RETURNS numeric AS 'SELECT coalesce($1, $2)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_isnull(text, text) RETURNS text AS 'SELECT coalesce($1, $2)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_isnull(citext, citext) RETURNS citext AS 'SELECT coalesce($1, $2)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_isnull(boolean, boolean) RETURNS boolean AS 'SELECT coalesce($1, $2)' LANGUAGE sql IMMUTABLE;
DROP FUNCTION IF EXISTS public.ms_isnull(boolean, integer);
CREATE OR REPLACE FUNCTION public.ms_isnull(boolean, integer) RETURNS integer AS 'SELECT coalesce($1::integer, $2)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.replicate(text, integer) RETURNS text AS 'SELECT repeat($1, $2)' LANGUAGE sql IMMUTABLE;
DO $$BEGIN CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat); EXCEPTION WHEN duplicate_function THEN NULL; END$$;
CREATE OR REPLACE FUNCTION public.ms_isnull(timestamp, timestamp) RETURNS timestamp AS 'SELECT coalesce($1, $2)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_isnull(timestamp, integer) RETURNS timestamp AS 'SELECT coalesce($1, timestamp ''1900-01-01'' + $2 * interval ''1 day'')' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_isnull(date, date) RETURNS date AS 'SELECT coalesce($1, $2)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_isnull(date, integer) RETURNS date AS 'SELECT coalesce($1, date ''1900-01-01'' + $2)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_isnull(bytea, bytea) RETURNS bytea AS 'SELECT coalesce($1, $2)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_len(text) RETURNS integer AS 'SELECT length(rtrim($1))' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_day(timestamp) RETURNS integer AS 'SELECT extract(day from $1)::integer' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_month(timestamp) RETURNS integer AS 'SELECT extract(month from $1)::integer' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_unit(text) RETURNS interval AS $$SELECT CASE lower($1)
  WHEN 'day' THEN interval '1 day' WHEN 'dd' THEN interval '1 day' WHEN 'd' THEN interval '1 day' WHEN 'dy' THEN interval '1 day' WHEN 'dayofyear' THEN interval '1 day' WHEN 'weekday' THEN interval '1 day' WHEN 'dw' THEN interval '1 day'
  WHEN 'week' THEN interval '7 days' WHEN 'wk' THEN interval '7 days' WHEN 'ww' THEN interval '7 days'
  WHEN 'month' THEN interval '1 month' WHEN 'mm' THEN interval '1 month' WHEN 'm' THEN interval '1 month'
  WHEN 'quarter' THEN interval '3 months' WHEN 'qq' THEN interval '3 months' WHEN 'q' THEN interval '3 months'
  WHEN 'year' THEN interval '1 year' WHEN 'yy' THEN interval '1 year' WHEN 'yyyy' THEN interval '1 year'
  WHEN 'hour' THEN interval '1 hour' WHEN 'hh' THEN interval '1 hour'
  WHEN 'minute' THEN interval '1 minute' WHEN 'mi' THEN interval '1 minute' WHEN 'n' THEN interval '1 minute'
  WHEN 'second' THEN interval '1 second' WHEN 'ss' THEN interval '1 second' WHEN 's' THEN interval '1 second'
  ELSE interval '1 millisecond' END$$ LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_dateadd(text, integer, timestamp) RETURNS timestamp AS 'SELECT $3 + $2 * public.ms_unit($1)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION public.ms_dateadd(text, integer, date) RETURNS date AS 'SELECT ($3 + $2 * public.ms_unit($1))::date' LANGUAGE sql IMMUTABLE;
";
				using (var cmd = new NpgsqlCommand(sql, c)) cmd.ExecuteNonQuery();
				using (var cmd = new NpgsqlCommand("ALTER DATABASE " + c.Database + " SET datestyle TO 'ISO, DMY'", c)) cmd.ExecuteNonQuery();
				c.ReloadTypes();
				using (var cmd = new NpgsqlCommand("SELECT lname, name FROM public.ms_names", c))
				using (var r = cmd.ExecuteReader()) while (r.Read()) Names[r.GetString(0)] = r.GetString(1);
			}
			NpgsqlConnection.ClearAllPools();
		}
	}
}
