// Stand-in for System.Data.SqlClient.SqlCommand: translates the T-SQL text (SqlTranslator) and runs it
// with its parameters on PostgreSQL (a procedural batch through SqlBatch); PostgreSQL errors come out as SqlException.
using System.Collections.Generic;
using System.Linq;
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
        /// <summary>
        /// CommandType is never read: a command set to StoredProcedure still runs CommandText as
        /// SQL text, whereas SqlClient calls the procedure of that name.
        /// </summary>
        public CommandType CommandType { get; set; } = CommandType.Text;
        public SqlConnection Connection { get; set; }
        public SqlTransaction Transaction { get; set; }
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public int ExecuteNonQuery()
        {
            if (Procedural)
                return SqlBatch.Run(this).RecordsAffected;
            using (NpgsqlCommand command = ToNpgsql())
                return Run(() => command.ExecuteNonQuery());
        }

        public object ExecuteScalar()
        {
            if (Procedural)
            {
                DataSet results = SqlBatch.Run(this).Results;
                return results.Tables.Count == 0 || results.Tables[0].Rows.Count == 0 ? null : results.Tables[0].Rows[0][0];
            }
            using (NpgsqlCommand command = ToNpgsql())
                return Run(() => command.ExecuteScalar());
        }

        public SqlDataReader ExecuteReader()
        {
            if (Procedural)
                return new SqlDataReader(SqlBatch.Run(this).Results.CreateDataReader(), null);
            NpgsqlCommand command = ToNpgsql();
            return new SqlDataReader(Run(() => command.ExecuteReader()), command);
        }

        public void Dispose()
        {
        }

        /// <summary>A batch with IF, DECLARE, @@ROWCOUNT, ... or an output parameter runs statement by statement.</summary>
        internal bool Procedural
        {
            get { return SqlTranslator.IsProcedural(CommandText) || Parameters.All.Any(p => p.Direction != ParameterDirection.Input); }
        }

        internal NpgsqlCommand ToNpgsql()
        {
            return ToNpgsql(SqlTranslator.Translate(CommandText), Parameters.All);
        }

        internal NpgsqlCommand ToNpgsql(string postgres, IEnumerable<SqlParameter> parameters)
        {
            // A command with no Connection fails here with a NullReferenceException, unlike
            // SqlClient, which throws InvalidOperationException because the Connection property
            // has not been initialized.
            var command = new NpgsqlCommand(postgres, Connection.Inner)
            {
                CommandTimeout = CommandTimeout,
                Transaction = Transaction == null ? null : Transaction.Inner
            };
            foreach (SqlParameter parameter in parameters)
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
