// Stand-in for the Crystal Reports runtime (not the real product): database connection of a report.
namespace CrystalDecisions.Shared
{
    /// <summary>Connection of a report to its database.</summary>
    public interface IConnectionInfo
    {
        /// <summary>Sets server and database; useIntegratedSecurity logs on with the Windows account.</summary>
        void SetConnection(string server, string database, bool useIntegratedSecurity);
    }

    /// <summary>The data source connections of a report (the stand-in reads all rows through one).</summary>
    public class DataSourceConnections
    {
        private readonly IConnectionInfo[] m_connections;

        internal DataSourceConnections(params IConnectionInfo[] connections) { m_connections = connections; }

        public IConnectionInfo this[int index] { get { return m_connections[index]; } }
    }

    internal class ConnectionInfo : IConnectionInfo
    {
        internal string Server { get; set; } = "";
        internal string Database { get; set; } = "";
        internal bool IntegratedSecurity { get; set; }
        internal string User { get; set; } = "";
        internal string Password { get; set; } = "";

        public void SetConnection(string server, string database, bool useIntegratedSecurity)
        {
            Server = server ?? "";
            Database = database ?? "";
            IntegratedSecurity = useIntegratedSecurity;
        }
    }
}
