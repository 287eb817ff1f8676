// Stand-in for System.Data.SqlClient.SqlTransaction: a PostgreSQL transaction at the requested isolation level
// (a serializable one waits for the others, see SqlConnection.BeginTransaction).
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlTransaction : IDisposable
    {
        internal NpgsqlTransaction Inner { get; private set; }

        internal SqlTransaction(SqlConnection connection, NpgsqlTransaction inner, IsolationLevel isolationLevel)
        {
            Connection = connection;
            Inner = inner;
            IsolationLevel = isolationLevel;
        }

        /// <summary>
        /// Stays set after Commit or Rollback here, unlike SqlClient, which returns null once the
        /// transaction is done.
        /// </summary>
        public SqlConnection Connection { get; private set; }

        public IsolationLevel IsolationLevel { get; private set; }

        public void Commit()
        {
            try
            {
                Inner.Commit();
            }
            catch (NpgsqlException e)
            {
                throw SqlException.From(e);
            }
        }

        public void Rollback()
        {
            Inner.Rollback();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }
}
