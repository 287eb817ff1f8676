// Stand-in for System.Data.SqlClient.SqlParameter and SqlParameterCollection: typed parameters handed
// on as PostgreSQL parameters; text goes as citext so it compares without regard to case, like the server's collation.
using System.Collections.Generic;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.SqlClient
{
    public sealed class SqlParameter
    {
        private SqlDbType? sqlDbType;

        public SqlParameter()
        {
        }

        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType)
        {
            Size = size;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        public int Size { get; set; }
        public byte Precision { get; set; }
        public byte Scale { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public SqlDbType SqlDbType
        {
            // With no type set, this always gives NVarChar, whereas SqlParameter infers the type
            // from Value; for an int value, for example, it gives Int.
            get { return sqlDbType ?? SqlDbType.NVarChar; }
            set { sqlDbType = value; }
        }

        internal NpgsqlParameter ToNpgsql()
        {
            object value = Value ?? DBNull.Value;
            var type = sqlDbType;
            if (type == null)
            {
                if (value is string) type = SqlDbType.NVarChar;
                else if (value is bool) type = SqlDbType.Bit;
            }
            var parameter = new NpgsqlParameter { ParameterName = ParameterName, Direction = Direction };
            if (type != null)
            {
                parameter.NpgsqlDbType = Map(type.Value);
                if (type == SqlDbType.Bit && value != DBNull.Value)
                    value = Convert.ToBoolean(value);
            }
            parameter.Value = value;
            return parameter;
        }

        private static NpgsqlDbType Map(SqlDbType type)
        {
            switch (type)
            {
                case SqlDbType.BigInt: return NpgsqlDbType.Bigint;
                case SqlDbType.Int: return NpgsqlDbType.Integer;
                case SqlDbType.SmallInt:
                case SqlDbType.TinyInt: return NpgsqlDbType.Smallint;
                case SqlDbType.Bit: return NpgsqlDbType.Boolean;
                case SqlDbType.Decimal:
                case SqlDbType.Money:
                case SqlDbType.SmallMoney: return NpgsqlDbType.Numeric;
                case SqlDbType.Float: return NpgsqlDbType.Double;
                case SqlDbType.Real: return NpgsqlDbType.Real;
                case SqlDbType.DateTime:
                case SqlDbType.DateTime2:
                case SqlDbType.SmallDateTime: return NpgsqlDbType.Timestamp;
                case SqlDbType.Date: return NpgsqlDbType.Date;
                case SqlDbType.Time: return NpgsqlDbType.Time;
                case SqlDbType.UniqueIdentifier: return NpgsqlDbType.Uuid;
                case SqlDbType.Binary:
                case SqlDbType.VarBinary:
                case SqlDbType.Image: return NpgsqlDbType.Bytea;
                default: return NpgsqlDbType.Citext;
            }
        }
    }

    public sealed class SqlParameterCollection
    {
        private readonly List<SqlParameter> items = new List<SqlParameter>();

        public int Count
        {
            get { return items.Count; }
        }

        public SqlParameter this[int index]
        {
            get { return items[index]; }
        }

        public SqlParameter this[string parameterName]
        {
            // A name that matches no parameter gives null in this stub, unlike
            // SqlParameterCollection, which throws IndexOutOfRangeException.
            get { return items.Find(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
        }

        public SqlParameter Add(SqlParameter value)
        {
            items.Add(value);
            return value;
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
        {
            return Add(new SqlParameter(parameterName, sqlDbType));
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size)
        {
            return Add(new SqlParameter(parameterName, sqlDbType, size));
        }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlParameter(parameterName, value));
        }

        public void AddRange(SqlParameter[] values)
        {
            items.AddRange(values);
        }

        public void Clear()
        {
            items.Clear();
        }

        internal IEnumerable<SqlParameter> All
        {
            get { return items; }
        }
    }
}
