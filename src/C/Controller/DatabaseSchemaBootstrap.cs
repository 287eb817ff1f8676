/*
 * Decides whether the database can serve a menu feature and, when asked, brings it up to date.
 * Table definitions come from the embedded schema script, parsed once when the class is first
 * used. FeatureTables maps each menu text to the tables it needs, and Validate compares those
 * definitions with sys.columns over a fresh connection. TryRepair validates again, then runs
 * create table and alter table add statements in one transaction. DatabaseValidationResult and
 * DatabaseMissingColumn carry the findings between the two calls and into the message shown to the
 * user.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using LorveLio.C.Controller;

namespace LorveLio.C.Controller
{
    /// <summary>
    /// Outcome of Validate. IsValid and CanRepair are both false when the check itself failed.
    /// Message is null only for a feature with no tables listed.
    /// </summary>
    internal sealed class DatabaseValidationResult
    {
        internal bool IsValid { get; set; }
        internal bool CanRepair { get; set; }
        internal string DatabaseName { get; set; }
        internal string Message { get; set; }
        internal IList<string> MissingTables { get; set; }
        internal IList<DatabaseMissingColumn> MissingColumns { get; set; }
    }

    /// <summary>
    /// One column that the schema script defines for TableName but the live table lacks.
    /// </summary>
    internal sealed class DatabaseMissingColumn
    {
        internal string TableName { get; set; }
        internal string ColumnName { get; set; }
    }

    /// <summary>
    /// Checks, before a feature opens, that the tables and columns it works on exist (as
    /// db/schema.sql makes them), and adds what is missing when the user agrees. A missing column is
    /// added at the end of its table.
    /// </summary>
    internal static class DatabaseFeatureValidator
    {
        /// <summary>Each table's columns with their definitions, as db/schema.sql has them.</summary>
        private static readonly Dictionary<string, string[]> Tables = ReadSchemaTables();

        /// <summary>
        /// Arrays shared by several feature keys, so changing one changes what all of those
        /// features check.
        /// </summary>
        private static readonly string[] MonthlyTables = { "TicketMonth", "TicketLog", "SmartCard", "Part" };
        private static readonly string[] AccessTables = { "Car", "Part", "TicketMonth" };
        private static readonly string[] FormulaTables = { "Computer", "Part", "SetCard" };

        /// <summary>The tables each feature key (the menu entry's text) works on.</summary>
        private static readonly Dictionary<string, string[]> FeatureTables = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["Thông tin nhân sự"] = new[] { "UserCar", "Functional" },
            ["Thống kê doanh thu"] = new[] { "Car", "Part", "TicketLog", "UserCar" },
            ["Thống kê hóa đơn điện tử"] = new[] { "TicketLog", "Invoice" },
            ["CT tính tiền theo công văn"] = FormulaTables,
            ["CT tính tiền tổng hợp"] = FormulaTables,
            ["CT tính tiền lũy tuyến"] = FormulaTables,
            ["Quản lý loại xe"] = new[] { "Part" },
            ["Quản lý thẻ xe"] = new[] { "SmartCard", "Part" },
            ["Import danh sách thẻ xe"] = new[] { "SmartCard", "Part" },
            ["Xem nhật ký vé tháng"] = new[] { "TicketLog" },
            ["Quản lý vé tháng"] = MonthlyTables,
            ["Quản lý vé theo công ty/căn hộ"] = MonthlyTables,
            ["Quản lý công ty"] = new[] { "TicketMonth" },
            ["Mất thẻ tháng / Đổi mã thẻ"] = MonthlyTables,
            ["Gia hạn vé tháng"] = MonthlyTables,
            ["Import danh sách vé tháng"] = MonthlyTables,
            ["Tra cứu vào ra"] = AccessTables,
            ["Tra cứu vào ra vé tháng"] = AccessTables,
            ["Chỉnh sửa thông tin ra vào"] = AccessTables,
            ["Cấu hình kết nối"] = new[] { "AppUpdateConfig" },
            ["Cấu hình hiển thị"] = new[] { "SetCard" },
            ["Cấu hình hóa đơn"] = new[] { "Invoice" },
            ["Quản lý thu tiền xe"] = new[] { "Car", "Part", "UserCar" },
            ["Phân quyền truy cập"] = new[] { "Functional", "UserCar" },
            ["Nhật ký hệ thống"] = new[] { "Log" },
            ["Đổi mật khẩu"] = new[] { "UserCar" }
        };

        /// <summary>
        /// What the feature's tables lack. A feature with no tables listed is valid; a database that
        /// can't be read is invalid and can't be repaired.
        /// </summary>
        internal static DatabaseValidationResult Validate(string feature)
        {
            // Both lists are created up front so callers can read their counts even after the
            // early returns.
            DatabaseValidationResult result = new DatabaseValidationResult
            {
                MissingTables = new List<string>(),
                MissingColumns = new List<DatabaseMissingColumn>()
            };
            string[] tables;
            // Null or unknown feature text counts as valid without touching the database, and
            // Message stays null.
            if (feature == null || !FeatureTables.TryGetValue(feature, out tables))
            {
                result.IsValid = true;
                return result;
            }

            try
            {
                // TryRepair takes its connection string from the same LogProcess call, so both
                // methods look at the same database.
                using (SqlConnection connection = new SqlConnection(LogProcess.GetConnectionString()))
                {
                    connection.Open();
                    result.DatabaseName = connection.Database;
                    foreach (string table in tables)
                    {
                        HashSet<string> columns = ReadColumns(connection, table);
                        // object_id gives null for a missing table, so no rows come back. An empty
                        // set therefore marks the table as absent, and its columns are not listed
                        // separately.
                        if (columns.Count == 0)
                        {
                            result.MissingTables.Add(table);
                            continue;
                        }
                        // A table named in FeatureTables but absent from the schema script makes
                        // this lookup throw. That lands in the catch below and leaves the result
                        // invalid and not repairable.
                        foreach (string definition in Tables[table])
                        {
                            string column = ColumnName(definition);
                            if (!columns.Contains(column))
                                result.MissingColumns.Add(new DatabaseMissingColumn { TableName = table, ColumnName = column });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // IsValid and CanRepair stay false, so TryRepair refuses to change anything after
                // a connection or query error.
                result.Message = "Không kiểm tra được database: " + ex.Message;
                return result;
            }

            // CanRepair is set only here, after a complete check; e.g. 1 missing table and 2
            // missing columns give IsValid false, CanRepair true and a message counting 1 table
            // and 2 columns.
            result.IsValid = result.MissingTables.Count == 0 && result.MissingColumns.Count == 0;
            result.CanRepair = !result.IsValid;
            result.Message = result.IsValid
                ? "Database “" + result.DatabaseName + "” phù hợp với chức năng “" + feature + "”."
                : "Database “" + result.DatabaseName + "” thiếu " + result.MissingTables.Count + " bảng và " +
                  result.MissingColumns.Count + " cột mà chức năng “" + feature + "” cần.";
            return result;
        }

        /// <summary>
        /// Creates the missing tables and adds the missing columns in one transaction; on failure
        /// nothing is changed and message says why.
        /// </summary>
        internal static bool TryRepair(string feature, out string message)
        {
            // Validates again rather than taking an earlier result, so it acts on the database as
            // it is now and returns true at once if nothing is missing.
            DatabaseValidationResult validation = Validate(feature);
            if (validation.IsValid)
            {
                message = validation.Message;
                return true;
            }
            if (!validation.CanRepair)
            {
                message = validation.Message;
                return false;
            }

            try
            {
                using (SqlConnection connection = new SqlConnection(LogProcess.GetConnectionString()))
                {
                    connection.Open();
                    // Every statement shares one transaction. An error in any of them skips
                    // Commit, and disposing the uncommitted transaction rolls back the earlier
                    // statements.
                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        foreach (string table in validation.MissingTables)
                            Run(connection, transaction, "create table dbo." + table + " (" + string.Join(", ", Tables[table]) + ")");
                        // Each added column reuses its full definition from the script, found by
                        // case-insensitive name. It is always present because Validate built the
                        // list from the same definitions with the same ColumnName parsing.
                        foreach (DatabaseMissingColumn column in validation.MissingColumns)
                            Run(connection, transaction, "alter table dbo." + column.TableName + " add " +
                                Tables[column.TableName].First(definition => string.Equals(ColumnName(definition), column.ColumnName, StringComparison.OrdinalIgnoreCase)));
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                message = "Không thể cập nhật database “" + validation.DatabaseName + "”: " + ex.Message;
                return false;
            }

            // Lists tables first, then columns, e.g. "bảng Log, cột Part.Status".
            List<string> changes = validation.MissingTables.Select(table => "bảng " + table)
                .Concat(validation.MissingColumns.Select(column => "cột " + column.TableName + "." + column.ColumnName)).ToList();
            message = "Đã cập nhật database “" + validation.DatabaseName + "”: thêm " + string.Join(", ", changes) + ".";
            return true;
        }

        private static HashSet<string> ReadColumns(SqlConnection connection, string table)
        {
            HashSet<string> columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // Passing dbo.X as a parameter limits the lookup to the dbo schema. The set ignores
            // case, so Status and status count as one column.
            using (SqlCommand command = new SqlCommand("select name from sys.columns where object_id = object_id(@TableName)", connection))
            {
                command.Parameters.Add(new SqlParameter("@TableName", "dbo." + table));
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read()) columns.Add(Convert.ToString(reader[0]));
            }
            return columns;
        }

        /// <summary>
        /// Runs one statement inside the caller's transaction; SqlClient requires each command on
        /// the connection to carry the open transaction.
        /// </summary>
        private static void Run(SqlConnection connection, SqlTransaction transaction, string sql)
        {
            using (SqlCommand command = new SqlCommand(sql, connection, transaction))
                command.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads db/schema.sql, which the build embeds as "schema.sql": each "create table dbo.X ("
        /// is followed by one column definition a line, up to ");".
        /// </summary>
        private static Dictionary<string, string[]> ReadSchemaTables()
        {
            // Keys ignore case, so FeatureTables names match regardless of how the script spells
            // their case.
            Dictionary<string, string[]> tables = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            // Runs once from the static initializer, and the resource must be named exactly
            // schema.sql. A missing resource makes the first use of the class fail.
            using (StreamReader reader = new StreamReader(typeof(DatabaseFeatureValidator).Assembly.GetManifestResourceStream("schema.sql")))
            {
                string line, table = null;
                List<string> columns = new List<string>();
                while ((line = reader.ReadLine()) != null)
                {
                    // Lines are trimmed first, so indentation affects neither the prefix checks
                    // nor the stored definitions.
                    line = line.Trim();
                    if (line.StartsWith("create table dbo.", StringComparison.OrdinalIgnoreCase))
                    {
                        // 17 is the length of "create table dbo."; e.g. "create table dbo.[Car] ("
                        // yields Car. The opening " (" must be on the same line as the name.
                        table = line.Substring(17, line.IndexOf(" (") - 17).Trim('[', ']');
                        columns = new List<string>();
                    }
                    else if (table != null && line.StartsWith(")"))
                    {
                        // A line starting with ")" closes the table. A later block with the same
                        // name replaces the earlier one.
                        tables[table] = columns.ToArray();
                        table = null;
                    }
                    else if (table != null) columns.Add(line.TrimEnd(','));
                }
            }
            return tables;
        }

        /// <summary>"[Status] int null" gives Status.</summary>
        private static string ColumnName(string definition)
        {
            // Takes the text before the first space, so every definition must start with the
            // column name followed by a space.
            return definition.Substring(0, definition.IndexOf(' ')).Trim('[', ']');
        }
    }
}
