// Stand-in for System.Data.SqlClient.SqlTransaction: a PostgreSQL transaction at the requested isolation level.
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlTransaction : IDisposable
    {
        internal NpgsqlTransaction Inner { get; private set; }

        internal SqlTransaction(SqlConnection connection, NpgsqlTransaction inner)
        {
            Connection = connection;
            Inner = inner;
        }

        public SqlConnection Connection { get; private set; }

        public IsolationLevel IsolationLevel
        {
            get { return Inner.IsolationLevel; }
        }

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
