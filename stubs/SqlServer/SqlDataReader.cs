// Stand-in for System.Data.SqlClient.SqlDataReader: reads the PostgreSQL result sets of a command.
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader : IDisposable
    {
        private readonly NpgsqlDataReader inner;
        private readonly NpgsqlCommand command;

        internal SqlDataReader(NpgsqlDataReader inner, NpgsqlCommand command)
        {
            this.inner = inner;
            this.command = command;
        }

        public object this[int ordinal] { get { return inner[ordinal]; } }
        public object this[string name] { get { return inner[name]; } }
        public int FieldCount { get { return inner.FieldCount; } }
        public bool HasRows { get { return inner.HasRows; } }
        public bool IsClosed { get { return inner.IsClosed; } }

        public bool Read()
        {
            return SqlCommand.Run(() => inner.Read());
        }

        public bool NextResult()
        {
            return SqlCommand.Run(() => inner.NextResult());
        }

        public object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public string GetString(int ordinal) { return inner.GetString(ordinal); }
        public int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
        public bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public string GetName(int ordinal) { return inner.GetName(ordinal); }

        public void Close()
        {
            inner.Close();
        }

        public void Dispose()
        {
            inner.Dispose();
            command.Dispose();
        }
    }
}
