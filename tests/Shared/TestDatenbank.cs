using System;
using myAccomodation;

namespace TestShared
{
    /// <summary>
    /// Test helper: creates one fresh application database on the SQL Server stand-in
    /// (127.0.0.1, login as in scripts/sqlserver.sh) per test run, the way the main window does at
    /// its start (createDatabase, createVersionTable, createUserTable, checkTables), and hands out
    /// <see cref="database"/> objects for it.
    /// </summary>
    public static class TestDatenbank
    {
        public static readonly string Server = "127.0.0.1";
        public static readonly string User = Environment.GetEnvironmentVariable("SQLSERVER_USER") ?? "sa";
        public static readonly string Passwort = Environment.GetEnvironmentVariable("SQLSERVER_PASSWORD") ?? "StandIn#1433";

        private static readonly Lazy<string> m_name = new Lazy<string>(Anlegen);

        /// <summary>Name of this run's database (created on first use).</summary>
        public static string Name => m_name.Value;

        public static database Oeffnen()
        {
            return new database(Server, User, Passwort, Name);
        }

        /// <summary>Creates a further fresh database the same way and returns its name.</summary>
        public static string Anlegen()
        {
            string name = "test_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            if (!new VersionHandling.VersionHandling(Server, name, User, Passwort, false, true).createDatabase(name))
                throw new InvalidOperationException("Datenbank nicht angelegt (läuft scripts/sqlserver.sh start?)");
            VersionHandling.VersionHandling vh = new VersionHandling.VersionHandling(Server, name, User, Passwort, false, false);
            vh.createVersionTable(name);
            database db = new database(Server, User, Passwort, name);
            vh.createUserTable(name, (int)db.aSelectSQL("select * from version")[0].getValue());
            vh.checkTables((int)db.aSelectSQL("select * from version")[0].getValue(), name);
            return name;
        }
    }
}
