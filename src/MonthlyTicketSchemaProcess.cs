/*
 * Widens the text columns listed in RequiredCapacities to nvarchar of at least the required
 * length, at most once per successful run of the process. EnsureExpandedColumns gets the
 * connection string from LogProcess, opens a single transaction, and calls EnsureCapacity for each
 * entry in list order. If any entry fails, the whole transaction is rolled back and the message is
 * left in LastError. After a commit it writes LastSummary and sets schemaReady, so later calls
 * return true without touching the database. The flag and the two text properties are shared
 * static state, written only under SchemaLock.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using LorveLio.C.Controller;

namespace LorveLio
{
    internal static class MonthlyTicketSchemaProcess
    {
        /// <summary>
        /// Pairs a column in the dbo schema with the minimum number of characters it must hold;
        /// values are fixed once constructed.
        /// </summary>
        private sealed class ColumnCapacity
        {
            internal ColumnCapacity(string tableName, string columnName, int length)
            {
                TableName = tableName;
                ColumnName = columnName;
                Length = length;
            }

            internal string TableName { get; private set; }
            internal string ColumnName { get; private set; }
            internal int Length { get; private set; }
        }

        private static readonly object SchemaLock = new object();
        /// <summary>
        /// 0 until every column has been checked and committed, then 1 for the rest of the process.
        /// Outside the lock it is read with Volatile.Read; a failed attempt leaves it at 0, so the
        /// next call tries again.
        /// </summary>
        private static int schemaReady;

        /// <summary>
        /// Both are cleared at the start of each attempt that gets past the fast path. A call that
        /// returns true from the fast path leaves the earlier summary in place.
        /// </summary>
        internal static string LastError { get; private set; }
        internal static string LastSummary { get; private set; }

        /// <summary>
        /// Entries are processed in this order inside one transaction. A table name is prefixed
        /// with "dbo." when it is looked up and altered.
        /// </summary>
        private static readonly ColumnCapacity[] RequiredCapacities =
        {
            new ColumnCapacity("TicketMonth", "Digit", 100),
            new ColumnCapacity("TicketMonth", "TenKH", 250),
            new ColumnCapacity("TicketMonth", "CMND", 100),
            new ColumnCapacity("TicketMonth", "Company", 250),
            new ColumnCapacity("TicketMonth", "EMail", 250),
            new ColumnCapacity("TicketMonth", "Address", 500),
            new ColumnCapacity("TicketMonth", "CarKind", 200),
            new ColumnCapacity("TicketMonth", "Note", 1000),
            new ColumnCapacity("TicketMonth", "Account", 100),
            new ColumnCapacity("TicketMonth", "Images", 500),
            new ColumnCapacity("TicketLog", "ID", 50),
            new ColumnCapacity("TicketLog", "Digit", 100),
            new ColumnCapacity("TicketLog", "TenKH", 250),
            new ColumnCapacity("TicketLog", "CMND", 100),
            new ColumnCapacity("TicketLog", "Company", 250),
            new ColumnCapacity("TicketLog", "EMail", 250),
            new ColumnCapacity("TicketLog", "Address", 500),
            new ColumnCapacity("TicketLog", "CarKind", 200),
            new ColumnCapacity("TicketLog", "IDPart", 250),
            new ColumnCapacity("TicketLog", "Note", 1000),
            new ColumnCapacity("TicketLog", "Account", 100),
            new ColumnCapacity("TicketLog", "Images", 500)
        };

        /// <summary>
        /// Returns true when the schema was already confirmed or every column is now large enough.
        /// Returns false, with LastError set, when the connection string is blank or any step
        /// throws.
        /// </summary>
        internal static bool EnsureExpandedColumns()
        {
            // Fast path: skips the lock once a previous call has committed.
            if (System.Threading.Volatile.Read(ref schemaReady) == 1)
                return true;

            lock (SchemaLock)
            {
                // Checked again because another thread may have finished the work while this one
                // waited for the lock.
                if (schemaReady == 1)
                    return true;

                LastError = string.Empty;
                LastSummary = string.Empty;
                string connectionString = LogProcess.GetConnectionString();
                // No database work and no flag change, so a later call can succeed once a
                // connection string is configured.
                if (string.IsNullOrWhiteSpace(connectionString))
                {
                    LastError = "Chưa có cấu hình kết nối cơ sở dữ liệu.";
                    return false;
                }

                try
                {
                    List<string> changed = new List<string>();
                    using (SqlConnection connection = new SqlConnection(connectionString))
                    {
                        connection.Open();
                        using (SqlTransaction transaction = connection.BeginTransaction())
                        {
                            try
                            {
                                foreach (ColumnCapacity capacity in RequiredCapacities)
                                {
                                    // Only columns that were actually altered are added, for
                                    // example "TicketLog.Note → nvarchar(1000)".
                                    if (EnsureCapacity(connection, transaction, capacity))
                                        changed.Add(capacity.TableName + "." + capacity.ColumnName +
                                            " → nvarchar(" + capacity.Length + ")");
                                }

                                // Commits only after every column has passed, so the schema is
                                // changed for all of them or for none.
                                transaction.Commit();
                            }
                            catch
                            {
                                // Undoes any ALTER already run for earlier entries, then rethrows
                                // so the outer catch records the message.
                                transaction.Rollback();
                                throw;
                            }
                        }
                    }

                    LastSummary = changed.Count == 0
                        ? "Dung lượng các cột thông tin vé tháng đã phù hợp."
                        : "Đã mở rộng " + changed.Count + " cột: " + string.Join(", ", changed.ToArray()) + ".";
                    // Set only after commit and summary, so threads on the fast path never see a
                    // half-finished run.
                    System.Threading.Interlocked.Exchange(ref schemaReady, 1);
                    return true;
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads the column's metadata, then alters it if needed. Returns false when no change is
        /// needed and true after an ALTER. Throws when the column is missing, computed or not a
        /// char/varchar/nchar/nvarchar type.
        /// </summary>
        private static bool EnsureCapacity(SqlConnection connection, SqlTransaction transaction, ColumnCapacity capacity)
        {
            string typeName;
            int maxLength;
            bool isNullable;
            string collation;
            bool isComputed;
            // max_length in sys.columns counts bytes and is -1 for a max type. object_id resolves
            // the "dbo."-qualified name passed in.
            const string metadataSql = @"
select top (1) typeInfo.name, columnInfo.max_length,
       columnInfo.is_nullable, columnInfo.collation_name,
       columnInfo.is_computed
from sys.columns columnInfo
join sys.types typeInfo on columnInfo.user_type_id = typeInfo.user_type_id
where columnInfo.object_id = object_id(@TableName)
  and columnInfo.name = @ColumnName;";

            using (SqlCommand command = new SqlCommand(metadataSql, connection, transaction))
            {
                command.Parameters.Add("@TableName", System.Data.SqlDbType.NVarChar, 300).Value = "dbo." + capacity.TableName;
                command.Parameters.Add("@ColumnName", System.Data.SqlDbType.NVarChar, 128).Value = capacity.ColumnName;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // No row means the table or column does not exist. The exception aborts the
                    // whole batch.
                    if (!reader.Read())
                        throw new InvalidOperationException("Không tìm thấy cột dbo." + capacity.TableName + "." + capacity.ColumnName + ".");
                    typeName = Convert.ToString(reader[0]);
                    maxLength = Convert.ToInt32(reader[1]);
                    isNullable = Convert.ToBoolean(reader[2]);
                    collation = reader[3] == DBNull.Value ? string.Empty : Convert.ToString(reader[3]);
                    isComputed = Convert.ToBoolean(reader[4]);
                }
            }

            if (isComputed)
                throw new InvalidOperationException("Cột dbo." + capacity.TableName + "." + capacity.ColumnName + " là cột tính toán, không thể mở rộng.");
            // -1 means the column is already a max type, so it is left as it is.
            if (maxLength == -1)
                return false;

            bool isUnicode = string.Equals(typeName, "nvarchar", StringComparison.OrdinalIgnoreCase) ||
                             string.Equals(typeName, "nchar", StringComparison.OrdinalIgnoreCase);
            bool isSupportedText = isUnicode ||
                                   string.Equals(typeName, "varchar", StringComparison.OrdinalIgnoreCase) ||
                                   string.Equals(typeName, "char", StringComparison.OrdinalIgnoreCase);
            if (!isSupportedText)
                throw new InvalidOperationException(
                    "Cột dbo." + capacity.TableName + "." + capacity.ColumnName +
                    " đang có kiểu " + typeName + ", không thể tự động đổi sang nvarchar.");

            // nchar and nvarchar store two bytes per character. For example, nvarchar(50) reports
            // 100 bytes, which gives 50 characters, below Digit's 100, so the column becomes
            // nvarchar(100).
            int currentCharacters = isUnicode ? maxLength / 2 : maxLength;
            // A column that is large enough is skipped only if it is already nvarchar. A varchar,
            // char or nchar column of any size is still converted.
            if (currentCharacters >= capacity.Length && string.Equals(typeName, "nvarchar", StringComparison.OrdinalIgnoreCase))
                return false;
            // Never shrinks. For example, varchar(2000) for Address (required 500) becomes
            // nvarchar(2000).
            int targetCharacters = Math.Max(currentCharacters, capacity.Length);

            string sql = "alter table dbo." + Quote(capacity.TableName) + " alter column " + Quote(capacity.ColumnName) +
                " nvarchar(" + (targetCharacters > 4000 ? "max" : targetCharacters.ToString()) + ")" +
                (string.IsNullOrWhiteSpace(collation) ? string.Empty : " collate " + collation) +
                (isNullable ? " null;" : " not null;");
            using (SqlCommand command = new SqlCommand(sql, connection, transaction))
            {
                // Allows up to 120 seconds, because changing a column type on a large table can
                // take longer than the default timeout.
                command.CommandTimeout = 120;
                command.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// Wraps a name in brackets and doubles any "]" inside it. A null name becomes "[]". The
        /// "dbo." prefix is added outside the brackets.
        /// </summary>
        private static string Quote(string identifier)
        {
            return "[" + (identifier ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
