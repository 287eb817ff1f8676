// Stand-in for System.Data.SqlClient.SqlConnection (SQL Server cannot run here): takes the program's
// SQL Server connection string and opens the PostgreSQL database that stubs/SqlServer/start runs.
using System.Data.Common;
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        internal NpgsqlConnection Inner { get; private set; }
        private string connectionString;

        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                Inner = new NpgsqlConnection(ToNpgsql(value));
            }
        }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public string Database
        {
            get { return Inner == null ? null : Inner.Database; }
        }

        public void Open()
        {
            try
            {
                // Opening a connection that was never given a connection string fails here with a
                // NullReferenceException, because Inner is still null; SqlClient throws
                // InvalidOperationException instead.
                Inner.Open();
            }
            catch (NpgsqlException e)
            {
                throw SqlException.From(e);
            }
        }

        public void Close()
        {
            if (Inner != null)
                Inner.Close();
        }

        public void Dispose()
        {
            if (Inner != null)
                Inner.Dispose();
        }

        public SqlCommand CreateCommand()
        {
            return new SqlCommand(null, this);
        }

        public SqlTransaction BeginTransaction()
        {
            return BeginTransaction(IsolationLevel.ReadCommitted);
        }

        public SqlTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            if (isolationLevel != IsolationLevel.Serializable)
                return new SqlTransaction(this, Inner.BeginTransaction(isolationLevel), isolationLevel);
            // SQL Server's serializable transactions wait for each other's range locks, where PostgreSQL's
            // would fail with a serialization error: here they wait for each other behind one advisory lock.
            var transaction = new SqlTransaction(this, Inner.BeginTransaction(IsolationLevel.ReadCommitted), isolationLevel);
            using (var command = new NpgsqlCommand("select pg_advisory_xact_lock(1433)", Inner, transaction.Inner))
                SqlCommand.Run(() => command.ExecuteNonQuery());
            return transaction;
        }

        /// <summary>
        /// Data Source host[,port], Initial Catalog, User ID and Password (and their SQL Server
        /// synonyms) become the PostgreSQL host, port, database, user and password.
        /// </summary>
        private static string ToNpgsql(string sqlServer)
        {
            var source = new DbConnectionStringBuilder { ConnectionString = sqlServer ?? string.Empty };
            var target = new NpgsqlConnectionStringBuilder { Enlist = false };
            foreach (string key in source.Keys)
            {
                string value = Convert.ToString(source[key]);
                // Keys not listed below, such as Integrated Security or Encrypt, are silently
                // dropped, whereas SqlConnection rejects unknown keywords with an
                // ArgumentException.
                switch (key.ToLowerInvariant())
                {
                    case "data source":
                    case "server":
                    case "address":
                    case "addr":
                    case "network address":
                        string host = value.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase) ? value.Substring(4) : value;
                        int comma = host.IndexOf(',');
                        if (comma >= 0)
                        {
                            target.Port = int.Parse(host.Substring(comma + 1).Trim());
                            host = host.Substring(0, comma);
                        }
                        // The instance name after a backslash is discarded and only the host is
                        // kept, whereas SqlClient uses it to find the named instance.
                        int slash = host.IndexOf('\\');
                        if (slash >= 0)
                            host = host.Substring(0, slash);
                        host = host.Trim();
                        target.Host = host == "." || host == "(local)" ? "127.0.0.1" : host;
                        break;
                    case "initial catalog":
                    case "database":
                        target.Database = value;
                        break;
                    case "user id":
                    case "uid":
                    case "user":
                        target.Username = value;
                        break;
                    case "password":
                    case "pwd":
                        target.Password = value;
                        break;
                    case "connect timeout":
                    case "connection timeout":
                    case "timeout":
                        target.Timeout = int.Parse(value);
                        break;
                }
            }
            return target.ConnectionString;
        }
    }
}
