/*
 * Reads and filters the TicketLog audit table and deletes monthly tickets together with a log
 * entry. Lists for the filter combo boxes and the paged log grid go through Query and Scalar,
 * which open a short-lived connection, bind SqlParameters, and record failures in LastQueryError
 * instead of throwing. Deletion runs in one serializable transaction: ReserveTicketLogTime picks a
 * unique timestamp, the TicketMonth row is copied into TicketLog, and then the ticket is removed,
 * with every step rolled back if any fails. The public date-range wrappers turn inclusive day
 * ranges into half-open bounds before filtering.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace LorveLio
{
    public class TicketLogProcess
    {
        /// <summary>
        /// Static, so shared by all callers: Query and Scalar set it to null on each attempt and to
        /// the full exception text on failure; Query also sets a message when the connection string
        /// is empty.
        /// </summary>
        internal static string LastQueryError
        {
            get;
            private set;
        }

        #region Nhữnggetvector bing combobox và grids
        /// <summary>
        /// getvector bing trong combobox loại xử lý
        /// </summary>
        /// <returns></returns>
        internal static DataTable getLoaiXuLy()
        {
            // Adds an empty entry and sorts it first, so the combo box can offer a no-filter
            // choice ahead of the distinct process types.
            DataTable table = Query(@"
select ProcessType
from (select cast(N'' as nvarchar(150)) as ProcessType
      union select distinct ProcessType from dbo.[TicketLog]) source
order by case when ProcessType = N'' then 0 else 1 end, ProcessType;", null);
            // Query returns an empty table on failure, so this guarantees the column and at least
            // one blank row for binding.
            EnsureFilterSchema(table, "ProcessType");
            return table;
        }
        /// <summary>
        /// getvector bing trong combobox loại xe
        /// </summary>
        /// <returns></returns>
        internal static object getLoaiXe()
        {
            // Values containing -> are excluded, since they hold ranges rather than part names.
            DataTable table = Query(@"
select IDPart
from (select cast(N'' as nvarchar(150)) as IDPart
      union select distinct IDPart
      from dbo.[TicketLog]
      where IDPart not like N'%->%') source
order by case when IDPart = N'' then 0 else 1 end, IDPart;", null);
            EnsureFilterSchema(table, "IDPart");
            return table;
        }
        internal static int countgetNhatKy(string tim, string thaotac, string loaixe, DateTime dateStart, DateTime dateEnd)
        {
            // The end date becomes the next midnight and is used as an exclusive bound, so the
            // whole last day counts; start D 10:30, end D gives [D 00:00, D+1 00:00).
            return Count(tim, thaotac, loaixe, dateStart.Date, dateEnd.Date.AddDays(1));
        }
        internal static DataTable getNhatKy(string tim, string thaotac, string loaixe, DateTime dateStart, DateTime dateEnd)
        {
            return Read(tim, thaotac, loaixe, dateStart.Date, dateEnd.Date.AddDays(1));
        }
        /// <summary>
        /// getvector bing tất cả các nhật ký
        /// </summary>
        /// <returns></returns>
        internal static DataTable getNhatKyAll(string tim, string thaotac, string loaixe)
        {
            // A fixed range from year 2000 to 3000 stands in for no date filter.
            return Read(tim, thaotac, loaixe, new DateTime(2000, 1, 1), new DateTime(3000, 1, 1));
        }
        internal static int countGetNhatKyAll(string tim, string thaotac, string loaixe)
        {
            return Count(tim, thaotac, loaixe, new DateTime(2000, 1, 1), new DateTime(3000, 1, 1));
        }
        // Deletes the monthly ticket after safely creating its related audit log.
        internal static bool DeleteTicketWithLog(string id, string rowId, string account)
        {
            string connectionString = C.Controller.LogProcess.GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString)) return false;
            int parsedRowId;
            if (!int.TryParse(rowId, out parsedRowId)) return false;
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    using (SqlTransaction transaction = connection.BeginTransaction(IsolationLevel.Serializable))
                    {
                        // Reserved inside the same transaction so the locks it takes hold until
                        // commit or rollback.
                        DateTime processDate = ReserveTicketLogTime(
                            connection, transaction, "Xóa vé tháng", parsedRowId, id);
                        // Copies the ticket being deleted into TicketLog, with dates as dd/mm/yyyy
                        // text, the part name resolved from IDPart and DayUnLimit in style 121;
                        // updlock and holdlock keep the source row from changing before the
                        // delete.
                        using (SqlCommand logCommand = new SqlCommand(@"
insert into dbo.[TicketLog]
    (RowID, ProcessType, STT, ID, DateProcess, Digit, TenKH, CMND,
     Company, EMail, Address, CarKind, IDPart, DateStart, DateEnd, Note,
     Amount, ChargesAmount, Account, Images, DayUnLimit)
select RowID, N'Xóa vé tháng', convert(nvarchar(50), STT), ID, @DateProcess,
       Digit, TenKH, CMND, Company, EMail, Address, CarKind,
       (select top (1) Name from dbo.Part where ID = source.IDPart),
       convert(nvarchar(50), DateStart, 103),
       convert(nvarchar(50), DateEnd, 103),
       Note, convert(nvarchar(150), Amount), convert(nvarchar(150), ChargesAmount),
       @Account, Images, convert(nvarchar(250), DayUnLimit, 121)
from dbo.TicketMonth source with (updlock, holdlock)
where RowID = @RowID and ID = @ID;", connection, transaction))
                        {
                            logCommand.Parameters.Add("@DateProcess", SqlDbType.DateTime).Value = processDate;
                            // A blank account is logged as admin, and longer values are cut to fit
                            // the columns.
                            logCommand.Parameters.Add("@Account", SqlDbType.NVarChar, 50).Value = Limit(account, 50, "admin");
                            logCommand.Parameters.Add("@RowID", SqlDbType.Int).Value = parsedRowId;
                            logCommand.Parameters.Add("@ID", SqlDbType.NVarChar, 18).Value = Limit(id, 18, string.Empty);
                            // Exactly one copied row is required; zero means no ticket matched
                            // both RowID and ID.
                            if (logCommand.ExecuteNonQuery() != 1)
                            {
                                transaction.Rollback();
                                return false;
                            }
                        }
                        // Deletes every TicketMonth row with this ID, not only the logged RowID;
                        // deleting nothing rolls back the log insert too.
                        using (SqlCommand deleteCommand = new SqlCommand(
                            "delete from dbo.TicketMonth where ID = @ID;", connection, transaction))
                        {
                            deleteCommand.Parameters.Add("@ID", SqlDbType.NVarChar, 18).Value = Limit(id, 18, string.Empty);
                            if (deleteCommand.ExecuteNonQuery() <= 0)
                            {
                                transaction.Rollback();
                                return false;
                            }
                        }
                        transaction.Commit();
                        return true;
                    }
                }
            }
            catch
            {
                // Any exception returns false; the uncommitted transaction is rolled back when it
                // is disposed.
                return false;
            }
        }
        /// <summary>
        /// Accepts either a ticket ID or a RowID as text, resolves both, and hands them to the
        /// three-argument overload.
        /// </summary>
        internal static bool DeleteTicketWithLog(string idOrRowId, string account)
        {
            string connectionString = C.Controller.LogProcess.GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString) || string.IsNullOrWhiteSpace(idOrRowId)) return false;
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand(@"
select top (1) convert(nvarchar(18), ID), convert(nvarchar(20), RowID)
from dbo.TicketMonth
where ID = @Value or convert(nvarchar(20), RowID) = @Value
order by case when ID = @Value then 0 else 1 end, RowID desc;", connection))
                {
                    command.Parameters.Add("@Value", SqlDbType.NVarChar, 20).Value = Limit(idOrRowId, 20, string.Empty);
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (!reader.Read()) return false;
                        return DeleteTicketWithLog(reader.GetString(0), reader.GetString(1), account);
                    }
                }
            }
            catch
            {
                return false;
            }
        }
        // It returns a strictly increasing DB-server timestamp for identical ticket+process groups.
        private static DateTime ReserveTicketLogTime(
            SqlConnection connection, SqlTransaction transaction, string processType, int rowId, string id)
        {
            using (SqlCommand command = new SqlCommand(@"
declare @Now datetime = getdate();
select @Now =
    case when max(DateProcess) is null or max(DateProcess) < @Now then @Now
         else dateadd(millisecond, 4, max(DateProcess)) end
from dbo.[TicketLog] with (updlock, holdlock)
where ProcessType = @ProcessType and RowID = @RowID and ID = @ID;
select @Now;", connection, transaction))
            {
                command.Parameters.Add("@ProcessType", SqlDbType.NVarChar, 150).Value = processType;
                command.Parameters.Add("@RowID", SqlDbType.Int).Value = rowId;
                command.Parameters.Add("@ID", SqlDbType.NVarChar, 18).Value = Limit(id, 18, string.Empty);
                return Convert.ToDateTime(command.ExecuteScalar());
            }
        }
        /// <summary>
        /// Returns 0 when the scalar is null or DBNull, which includes a failed query or an empty
        /// connection string.
        /// </summary>
        private static int Count(string search, string action, string vehicleType, DateTime start, DateTime endExclusive)
        {
            object result = Scalar(@"
select count(*)
from dbo.[TicketLog]
where DateProcess >= @Start and DateProcess < @End
  and (@Action = N'' or ProcessType = @Action)
  and (@VehicleType = N'' or IDPart = @VehicleType)
  and (@Search = N'' or
       ID = @Search or STT = @Search or
       Digit like N'%' + @Search + N'%' or
       TenKH like N'%' + @Search + N'%' or
       Company like N'%' + @Search + N'%' or
       Address like N'%' + @Search + N'%' or
       CarKind like N'%' + @Search + N'%' or
       DateStart like N'%' + @Search + N'%' or
       DateEnd like N'%' + @Search + N'%' or
       ChargesAmount = @Search or Amount = @Search or
       Note like N'%' + @Search + N'%');", CreateFilterParameters(search, action, vehicleType, start, endExclusive));
            return result == null || result == DBNull.Value ? 0 : Convert.ToInt32(result);
        }
        private static DataTable Read(string search, string action, string vehicleType, DateTime start, DateTime endExclusive)
        {
            // Same filter as Count, with a row number added as identify so the newest entry is 1.
            return Query(@"
select row_number() over(order by DateProcess desc) as identify, *
from dbo.[TicketLog]
where DateProcess >= @Start and DateProcess < @End
  and (@Action = N'' or ProcessType = @Action)
  and (@VehicleType = N'' or IDPart = @VehicleType)
  and (@Search = N'' or
       ID = @Search or STT = @Search or
       Digit like N'%' + @Search + N'%' or
       TenKH like N'%' + @Search + N'%' or
       Company like N'%' + @Search + N'%' or
       Address like N'%' + @Search + N'%' or
       CarKind like N'%' + @Search + N'%' or
       DateStart like N'%' + @Search + N'%' or
       DateEnd like N'%' + @Search + N'%' or
       ChargesAmount = @Search or Amount = @Search or
       Note like N'%' + @Search + N'%')
order by DateProcess desc;", CreateFilterParameters(search, action, vehicleType, start, endExclusive));
        }
        private static SqlParameter[] CreateFilterParameters(
            string search, string action, string vehicleType, DateTime start, DateTime endExclusive)
        {
            // A new array is built for each call, since a SqlParameter already attached to one
            // command cannot be added to another.
            return new[]
            {
                new SqlParameter("@Search", SqlDbType.NVarChar, 250) { Value = (search ?? string.Empty).Trim() },
                new SqlParameter("@Action", SqlDbType.NVarChar, 150) { Value = (action ?? string.Empty).Trim() },
                new SqlParameter("@VehicleType", SqlDbType.NVarChar, 150) { Value = (vehicleType ?? string.Empty).Trim() },
                new SqlParameter("@Start", SqlDbType.DateTime) { Value = start },
                new SqlParameter("@End", SqlDbType.DateTime) { Value = endExclusive }
            };
        }
        private static DataTable Query(string sql, SqlParameter[] parameters)
        {
            DataTable table = new DataTable();
            string connectionString = C.Controller.LogProcess.GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                LastQueryError = "Connection string is empty.";
                return table;
            }
            try
            {
                LastQueryError = null;
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand(sql, connection))
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    if (parameters != null) command.Parameters.AddRange(parameters);
                    connection.Open();
                    adapter.Fill(table);
                }
            }
            catch (Exception ex)
            {
                LastQueryError = ex.ToString();
                // Removes any rows filled before the failure, so callers get an empty table rather
                // than partial results.
                table.Clear();
            }
            return table;
        }
        private static Object Scalar(string sql, SqlParameter[] parameters)
        {
            string connectionString = C.Controller.LogProcess.GetConnectionString();
            // Returns null without touching LastQueryError when there is no connection string.
            if (string.IsNullOrWhiteSpace(connectionString)) return null;
            try
            {
                LastQueryError = null;
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    if (parameters != null) command.Parameters.AddRange(parameters);
                    connection.Open();
                    return command.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                LastQueryError = ex.ToString();
                return null;
            }
        }
        private static string Limit(string value, int maximumLength, string fallback)
        {
            // Blank input gives the fallback, otherwise the value is trimmed and cut; Limit("  abc
            // ", 2, "x") returns "ab".
            string result = string.IsNullOrWhiteSpace(value) ? fallback : value.Trim();
            return result.Length <= maximumLength ? result : result.Substring(0, maximumLength);
        }
        private static void EnsureFilterSchema(DataTable table, string columnName)
        {
            // Adds a string column when the query failed and the table has no schema, then a
            // single blank row when it has no rows.
            if (!table.Columns.Contains(columnName)) table.Columns.Add(columnName, typeof(string));
            if (table.Rows.Count == 0) table.Rows.Add(string.Empty);
        }
        #endregion
    }
}
