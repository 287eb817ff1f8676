// Stand-in for System.Data.SqlClient.SqlException: carries the SQL Server error number for the
// PostgreSQL error that stands for it (unique violations are 2627 for a primary key, else 2601).
using System.Data.Common;
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlException : DbException
    {
        private SqlException(string message, int number, Exception inner) : base(message, inner)
        {
            Number = number;
        }

        public int Number { get; private set; }

        /// <summary>An error the batch itself raises (RAISERROR is 50000).</summary>
        internal static SqlException Raise(string message, int number)
        {
            return new SqlException(message, number, null);
        }

        internal static SqlException From(NpgsqlException e)
        {
            var postgres = e as PostgresException;
            if (postgres == null)
                return new SqlException(e.Message, 53, e);
            int number;
            switch (postgres.SqlState)
            {
                case "23505":
                    string name = postgres.ConstraintName ?? string.Empty;
                    number = name.EndsWith("_pkey") || name.StartsWith("pk_") ? 2627 : 2601;
                    break;
                case "23502": number = 515; break;
                case "22P02": number = 245; break;
                case "22001": number = 8152; break;
                case "42P01": number = 208; break;
                case "42703": number = 207; break;
                case "42601": number = 102; break;
                case "40001":
                case "40P01": number = 1205; break;
                case "P0001": number = 50000; break;
                default: number = 0; break;
            }
            return new SqlException(postgres.MessageText, number, e);
        }
    }
}
