using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using LorveLio.C.Controller;

namespace LorveLio.C.Controller
{
    internal sealed class DatabaseValidationResult
    {
        internal bool IsValid { get; set; }
        internal bool CanRepair { get; set; }
        internal string DatabaseName { get; set; }
        internal string Message { get; set; }
        internal IList<string> MissingTables { get; set; }
        internal IList<DatabaseMissingColumn> MissingColumns { get; set; }
    }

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
        private static readonly Dictionary<string, string[]> Tables = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["Car"] = new[] { "ID nvarchar(100) null", "TimeStart datetime null", "TimeEnd datetime null", "Digit nvarchar(100) null",
                "IDIn nvarchar(50) null", "IDOut nvarchar(50) null", "Cost int null", "Part nvarchar(100) null", "Seri nvarchar(50) null",
                "IDTicketMonth nvarchar(100) null", "IDPart nvarchar(50) null", "Images nvarchar(500) null", "Images2 nvarchar(500) null",
                "Images3 nvarchar(500) null", "Images4 nvarchar(500) null", "MatThe int null", "Computer nvarchar(100) null",
                "Note nvarchar(350) null", "Account nvarchar(50) null", "CostBefore int null", "DateUpdate datetime null",
                "rowguid uniqueidentifier null default newid()", "[Status] int null", "IKey nvarchar(255) null",
                "ErrorLog nvarchar(1000) null", "DateProcess datetime null", "NoTax nvarchar(50) null" },
            ["TicketMonth"] = new[] { "RowID int not null", "STT int null", "ID nvarchar(100) null", "ProcessDate datetime null",
                "Digit nvarchar(100) null", "TenKH nvarchar(250) null", "CMND nvarchar(100) null", "Company nvarchar(250) null",
                "EMail nvarchar(250) null", "[Address] nvarchar(500) null", "CarKind nvarchar(200) null", "IDPart int null",
                "DateStart datetime null", "DateEnd datetime null", "Note nvarchar(1000) null", "Amount nvarchar(50) null",
                "ChargesAmount nvarchar(50) null", "[Status] int null", "Account nvarchar(100) null", "Images nvarchar(500) null",
                "DayUnLimit datetime null", "rowguid uniqueidentifier null default newid()" },
            ["TicketLog"] = new[] { "RowID int null", "ProcessType nvarchar(150) null", "STT nvarchar(50) null", "ID nvarchar(50) null",
                "DateProcess datetime null", "Digit nvarchar(100) null", "TenKH nvarchar(250) null", "CMND nvarchar(100) null",
                "Company nvarchar(250) null", "EMail nvarchar(250) null", "[Address] nvarchar(500) null", "CarKind nvarchar(200) null",
                "IDPart nvarchar(250) null", "DateStart nvarchar(50) null", "DateEnd nvarchar(50) null", "Note nvarchar(1000) null",
                "Amount nvarchar(150) null", "ChargesAmount nvarchar(150) null", "Account nvarchar(100) null", "Images nvarchar(500) null",
                "DayUnLimit nvarchar(250) null", "rowguid uniqueidentifier null default newid()", "[status] int null",
                "ikey nvarchar(255) null", "errorlog nvarchar(1000) null", "timeprocess datetime null", "Notax nvarchar(50) null",
                "TypeInv int null", "Location nvarchar(50) null", "ProductName nvarchar(500) null", "ArisingDate datetime null" },
            ["SmartCard"] = new[] { "Identify int null", "ID nvarchar(100) null", "[Using] bit null", "[Type] int null",
                "DayUnLimit datetime null", "rowguid uniqueidentifier null default newid()" },
            ["Part"] = new[] { "ID int not null primary key", "[Name] nvarchar(100) null", "Amount int null", "Sign nvarchar(50) null",
                "[Limit] int null", "rowguid uniqueidentifier null default newid()" },
            ["UserCar"] = new[] { "ID nvarchar(50) null", "Account nvarchar(100) null", "Pass nvarchar(100) null",
                "NameUser nvarchar(50) null", "Sex bit null", "Working bit null", "IDFunct nvarchar(10) null",
                "rowguid uniqueidentifier null default newid()" },
            ["Functional"] = new[] { "ID nvarchar(10) not null primary key", "[Name] nvarchar(100) null", "Sec nvarchar(max) null",
                "rowguid uniqueidentifier null default newid()" },
            ["Computer"] = new[] { "ID int not null", "IDPart int not null", "Normal1 float null", "Normal2 float null",
                "Normal3 float null", "Night float null", "HourBegin float null", "HourEnd float null", "HourBeginPT float null",
                "HourEndPT float null", "Normal4 float null", "IsAdd int null", "UnitTicket float null", "MoneyTicket float null",
                "rowguid uniqueidentifier null default newid()" },
            ["SetCard"] = new[] { "Title nvarchar(250) null", "Kind int null", "isGetMoneyTicket bit null", "IsEmSaveLostTicket bit null",
                "IsSeeReport bit null", "NumberOfDay int null", "LostCard int null", "TotalSpace int null", "TicketSpace int null",
                "TicketLimitDay int null", "NightLitmit int null", "TitleReport nvarchar(250) null", "Logo nvarchar(500) null",
                "rowguid uniqueidentifier null default newid()" },
            ["Log"] = new[] { "LoaiThaoTac nvarchar(150) null", "ThongTin nvarchar(500) null", "NguoiXuLy nvarchar(50) null",
                "NgayXuly datetime null", "May nvarchar(50) null", "rowguid uniqueidentifier null default newid()" },
            ["Invoice"] = new[] { "InvoiceConfigID int identity(1,1) not null primary key", "isIkey int null", "[user] nvarchar(50) null",
                "[password] nvarchar(100) null", "CCuser nvarchar(50) null", "CCpassword nvarchar(100) null", "[url] nvarchar(1000) null",
                "url1 nvarchar(1000) null", "url2 nvarchar(1000) null", "urlDemo nvarchar(1000) null", "location nvarchar(10) null",
                "Serial nvarchar(10) null", "Pattern nvarchar(10) null", "Thuesuat int null" },
            ["AppUpdateConfig"] = new[] { "Location nvarchar(50) not null primary key", "ApiBaseUrl nvarchar(500) null",
                "AppCode nvarchar(100) null", "Enabled bit not null default 0" }
        };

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
            DatabaseValidationResult result = new DatabaseValidationResult
            {
                MissingTables = new List<string>(),
                MissingColumns = new List<DatabaseMissingColumn>()
            };
            string[] tables;
            if (feature == null || !FeatureTables.TryGetValue(feature, out tables))
            {
                result.IsValid = true;
                return result;
            }

            try
            {
                using (SqlConnection connection = new SqlConnection(LogProcess.GetConnectionString()))
                {
                    connection.Open();
                    result.DatabaseName = connection.Database;
                    foreach (string table in tables)
                    {
                        HashSet<string> columns = ReadColumns(connection, table);
                        if (columns.Count == 0)
                        {
                            result.MissingTables.Add(table);
                            continue;
                        }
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
                result.Message = "Không kiểm tra được database: " + ex.Message;
                return result;
            }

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
                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        foreach (string table in validation.MissingTables)
                            Run(connection, transaction, "create table dbo." + table + " (" + string.Join(", ", Tables[table]) + ")");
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

            List<string> changes = validation.MissingTables.Select(table => "bảng " + table)
                .Concat(validation.MissingColumns.Select(column => "cột " + column.TableName + "." + column.ColumnName)).ToList();
            message = "Đã cập nhật database “" + validation.DatabaseName + "”: thêm " + string.Join(", ", changes) + ".";
            return true;
        }

        private static HashSet<string> ReadColumns(SqlConnection connection, string table)
        {
            HashSet<string> columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (SqlCommand command = new SqlCommand("select name from sys.columns where object_id = object_id(@TableName)", connection))
            {
                command.Parameters.Add(new SqlParameter("@TableName", "dbo." + table));
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read()) columns.Add(Convert.ToString(reader[0]));
            }
            return columns;
        }

        private static void Run(SqlConnection connection, SqlTransaction transaction, string sql)
        {
            using (SqlCommand command = new SqlCommand(sql, connection, transaction))
                command.ExecuteNonQuery();
        }

        /// <summary>"[Status] int null" gives Status.</summary>
        private static string ColumnName(string definition)
        {
            return definition.Substring(0, definition.IndexOf(' ')).Trim('[', ']');
        }
    }
}
