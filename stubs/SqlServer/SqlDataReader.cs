// Stand-in for System.Data.SqlClient.SqlDataReader: reads the PostgreSQL result sets of a command
// (or those a procedural batch collected).
using System.Collections;
using System.Data.Common;
using Npgsql;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Passes its members through to an Npgsql reader or, for a procedural batch, to a reader over
    /// its collected DataSet. Npgsql errors in Read and NextResult become SqlException, and
    /// disposing the reader also disposes the Npgsql command.
    /// </summary>
    public sealed class SqlDataReader : DbDataReader
    {
        private readonly DbDataReader inner;
        private readonly NpgsqlCommand command;

        internal SqlDataReader(DbDataReader inner, NpgsqlCommand command)
        {
            this.inner = inner;
            this.command = command;
        }

        public override object this[int ordinal] { get { return inner[ordinal]; } }
        public override object this[string name] { get { return inner[name]; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int Depth { get { return inner.Depth; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }

        public override bool Read()
        {
            return SqlCommand.Run(() => inner.Read());
        }

        public override bool NextResult()
        {
            return SqlCommand.Run(() => inner.NextResult());
        }

        public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        public override string GetString(int ordinal) { return inner.GetString(ordinal); }
        public override int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return inner.GetEnumerator(); }

        public override void Close()
        {
            inner.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
                if (command != null)
                    command.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
