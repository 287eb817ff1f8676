// Stand-in for System.Data.SqlClient.SqlCommand: translates the T-SQL text (SqlTranslator) and runs it
// with its parameters on PostgreSQL; PostgreSQL errors come out as SqlException.
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : IDisposable
    {
        public SqlCommand()
        {
        }

        public SqlCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction transaction)
            : this(cmdText, connection)
        {
            Transaction = transaction;
        }

        public string CommandText { get; set; }
        public int CommandTimeout { get; set; } = 30;
        public CommandType CommandType { get; set; } = CommandType.Text;
        public SqlConnection Connection { get; set; }
        public SqlTransaction Transaction { get; set; }
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public int ExecuteNonQuery()
        {
            using (NpgsqlCommand command = ToNpgsql())
                return Run(() => command.ExecuteNonQuery());
        }

        public object ExecuteScalar()
        {
            using (NpgsqlCommand command = ToNpgsql())
                return Run(() => command.ExecuteScalar());
        }

        public SqlDataReader ExecuteReader()
        {
            NpgsqlCommand command = ToNpgsql();
            return new SqlDataReader(Run(() => command.ExecuteReader()), command);
        }

        public void Dispose()
        {
        }

        internal NpgsqlCommand ToNpgsql()
        {
            var command = new NpgsqlCommand(SqlTranslator.Translate(CommandText), Connection.Inner)
            {
                CommandTimeout = CommandTimeout,
                Transaction = Transaction == null ? null : Transaction.Inner
            };
            foreach (SqlParameter parameter in Parameters.All)
                command.Parameters.Add(parameter.ToNpgsql());
            return command;
        }

        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (NpgsqlException e)
            {
                throw SqlException.From(e);
            }
        }
    }
}
