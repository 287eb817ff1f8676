/*
 * Writes audit entries into dbo.[Log] and reads them back with search filters, and also runs
 * invoice statistics queries over Car and ticketlog. Every query takes its inputs as SQL
 * parameters and gets its connection string from GetConnectionString. The read methods catch
 * failures and return an empty DataTable or DataSet, or null from Scalar, keeping the error text
 * in LastQueryError or LastError for the caller to check. insertLog instead returns false on any
 * failure. The last three classes only carry monthly invoice data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace LorveLio.C.Controller
{
    public class LogProcess
    {
        Log nhatky;

        /// <summary>
        /// Query and Scalar clear this at the start of each attempt and fill it with the full
        /// exception text on failure; Query also sets a fixed message when no connection string is
        /// found.
        /// </summary>
        internal static string LastQueryError { get; private set; }

        public Log nhatKy
        {
            get => nhatky;
            set => nhatky = value;
        }

        /// <summary>
        /// Returns true only when the row was inserted and the transaction committed. Null input, a
        /// blank connection string or any exception return false, with nothing recorded; the
        /// uncommitted transaction is rolled back when it is disposed.
        /// </summary>
        public static bool insertLog(Log log)
        {
            if (log == null)
                return false;
            try
            {
                string connectionString = GetConnectionString();
                if (string.IsNullOrWhiteSpace(connectionString))
                    return false;

                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    // Serializable isolation together with the updlock and holdlock hints below
                    // makes concurrent writers of the same action type wait for each other, so two
                    // writers cannot both read the same latest time.
                    using (SqlTransaction transaction =
                           connection.BeginTransaction(IsolationLevel.Serializable))
                    {
                        DateTime requestedAt = log.ngayXuLy == DateTime.MinValue
                            ? DateTime.Now
                            : log.ngayXuLy;
                        DateTime storedAt = requestedAt;
                        // The action type is trimmed, capped at 150 characters and given a default
                        // when blank, and this same value is used both to look up the latest time
                        // and to store the row.
                        string actionType = Limit(
                            log.loaiThaoTac,
                            150,
                            "Thao tác người dùng");

                        // Chooses the time to store: the requested time if it is later than every
                        // entry of this action type, otherwise 4 ms after the latest one. E.g. a
                        // request at 10:00:00.000 when the latest entry is at 10:00:00.500 is
                        // stored 4 ms after 10:00:00.500, so entries of one type keep their write
                        // order.
                        const string timeCommand = @"
select @WriteTime =
    case
        when max(NgayXuly) is null or max(NgayXuly) < @RequestedTime then @RequestedTime
        else dateadd(millisecond, 4, max(NgayXuly))
    end
from dbo.[Log] with (updlock, holdlock)
where LoaiThaoTac = @LoaiThaoTac;";
                        using (SqlCommand readTime = new SqlCommand(
                            timeCommand,
                            connection,
                            transaction))
                        {
                            readTime.CommandTimeout = 8;
                            readTime.Parameters.Add(
                                "@LoaiThaoTac",
                                SqlDbType.NVarChar,
                                150).Value = actionType;
                            readTime.Parameters.Add(
                                "@RequestedTime",
                                SqlDbType.DateTime).Value = requestedAt;
                            SqlParameter output = readTime.Parameters.Add(
                                "@WriteTime",
                                SqlDbType.DateTime);
                            output.Direction = ParameterDirection.Output;
                            readTime.ExecuteNonQuery();
                            // If the output comes back NULL, the requested time is kept.
                            if (output.Value != DBNull.Value)
                                storedAt = (DateTime)output.Value;
                        }

                        const string insertCommand = @"
insert into dbo.[Log] (LoaiThaoTac, ThongTin, NguoiXuLy, NgayXuly, May)
values (@LoaiThaoTac, @ThongTin, @NguoiXuLy, @NgayXuly, @May);";
                        using (SqlCommand command = new SqlCommand(
                            insertCommand,
                            connection,
                            transaction))
                        {
                            command.CommandTimeout = 8;
                            command.Parameters.Add(
                                "@LoaiThaoTac",
                                SqlDbType.NVarChar,
                                150).Value = actionType;
                            // Details are cut to 500 characters and the user name to 50, with
                            // admin used when no user is given.
                            command.Parameters.Add(
                                "@ThongTin",
                                SqlDbType.NVarChar,
                                500).Value = Limit(log.thongTin, 500, string.Empty);
                            command.Parameters.Add(
                                "@NguoiXuLy",
                                SqlDbType.NVarChar,
                                50).Value = Limit(log.nguoiXuLy, 50, "admin");
                            command.Parameters.Add(
                                "@NgayXuly",
                                SqlDbType.DateTime).Value = storedAt;
                            // A blank machine name falls back to the machine running this process.
                            command.Parameters.Add(
                                "@May",
                                SqlDbType.NVarChar,
                                50).Value = Limit(log.may, 50, Environment.MachineName);
                            // The commit comes after the insert in the same transaction, so the
                            // lock on the time read above is released only once the new row
                            // exists.
                            bool inserted = command.ExecuteNonQuery() > 0;
                            transaction.Commit();
                            return inserted;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the configured connection string when it is not blank, otherwise the one on
        /// UsingSql.myConn, and returns null when neither exists; every caller treats null or blank
        /// as no database.
        /// </summary>
        internal static string GetConnectionString()
        {
            if (UsingSql.myConfig != null
                && !string.IsNullOrWhiteSpace(UsingSql.myConfig.ConnectionString))
                return UsingSql.myConfig.ConnectionString;
            return UsingSql.myConn == null
                ? null
                : UsingSql.myConn.ConnectionString;
        }

        /// <summary>
        /// Trims the value, uses fallback when the value is null or whitespace, then truncates to
        /// maximumLength. E.g. ("  abcdef ", 3, "x") gives "abc" and (" ", 50, "admin") gives
        /// "admin". The fallback is also length-checked, so it must not be null.
        /// </summary>
        private static string Limit(
            string value,
            int maximumLength,
            string fallback)
        {
            string result = string.IsNullOrWhiteSpace(value)
                ? fallback
                : value.Trim();
            return result.Length <= maximumLength
                ? result
                : result.Substring(0, maximumLength);
        }

        /// <summary>
        /// Returns the distinct action types for a filter list, always led by an empty entry, which
        /// the Count and Read filters treat as any action.
        /// </summary>
        public static DataTable getLoaiThaoTac()
        {
            // The union adds the empty string and removes duplicates; the order by puts the empty
            // string first and sorts the rest alphabetically.
            const string sql = @"
select LoaiThaoTac
from (select cast(N'' as nvarchar(150)) as LoaiThaoTac
      union select distinct LoaiThaoTac from dbo.[Log]) source
order by case when LoaiThaoTac = N'' then 0 else 1 end, LoaiThaoTac;";
            DataTable result = Query(sql, null);
            // After a failed query the table can lack the column and has no rows, so the column
            // and a blank row are added to keep the empty entry present.
            if (!result.Columns.Contains("LoaiThaoTac"))
                result.Columns.Add("LoaiThaoTac", typeof(string));
            if (result.Rows.Count == 0)
                result.Rows.Add(string.Empty);
            return result;
        }

        /// <summary>
        /// Counts entries from the start of dateStart's day up to, but not including, the midnight
        /// after dateEnd. E.g. day D at 14:20 to day D+2 at 09:00 covers D 00:00 up to D+3 00:00.
        /// </summary>
        internal static int countgetNhatKy(
            string tim,
            string thaotac,
            DateTime dateStart,
            DateTime dateEnd)
        {
            return Count(tim, thaotac, dateStart.Date, dateEnd.Date.AddDays(1));
        }

        /// <summary>
        /// Uses the same whole-day range as countgetNhatKy, so the list and its count agree for the
        /// same inputs.
        /// </summary>
        internal static DataTable getNhatKy(
            string tim,
            string thaotac,
            DateTime dateStart,
            DateTime dateEnd)
        {
            return Read(tim, thaotac, dateStart.Date, dateEnd.Date.AddDays(1));
        }

        /// <summary>
        /// Fixed, very wide bounds stand in for a date filter; entries dated outside those years
        /// are still left out.
        /// </summary>
        internal static DataTable getNhatKyAll(string tim, string thaotac)
        {
            return Read(
                tim,
                thaotac,
                new DateTime(2000, 1, 1),
                new DateTime(3000, 1, 1));
        }

        internal static int countGetNhatKyAll(string tim, string thaotac)
        {
            return Count(
                tim,
                thaotac,
                new DateTime(2000, 1, 1),
                new DateTime(3000, 1, 1));
        }

        /// <summary>
        /// Returns 0 when no connection string exists or the query fails, so a zero can also mean
        /// an error; LastQueryError is set only in the failed-query case.
        /// </summary>
        private static int Count(
            string search,
                string action,
            DateTime start,
            DateTime endExclusive)
        {
            // An empty @Action or @Search turns that filter off. The search text matches anywhere
            // inside ThongTin, NguoiXuLy or May.
            const string sql = @"
select count(*)
from dbo.[Log]
where NgayXuly >= @Start and NgayXuly < @End
  and (@Action = N'' or LoaiThaoTac = @Action)
  and (@Search = N'' or ThongTin like N'%' + @Search + N'%'
       or NguoiXuLy like N'%' + @Search + N'%'
       or May like N'%' + @Search + N'%');";
            object value = Scalar(
                sql,
                CreateFilterParameters(search, action, start, endExclusive));
            return value == null || value == DBNull.Value
                ? 0
                : Convert.ToInt32(value);
        }

        private static DataTable Read(
            string search,
            string action,
            DateTime start,
            DateTime endExclusive)
        {
            // Uses the same filters as Count and lists the newest entries first, adding an
            // identify column that numbers rows 1, 2, 3 in that order.
            const string sql = @"
select row_number() over(order by NgayXuly desc) as identify, *
from dbo.[Log]
where NgayXuly >= @Start and NgayXuly < @End
  and (@Action = N'' or LoaiThaoTac = @Action)
  and (@Search = N'' or ThongTin like N'%' + @Search + N'%'
       or NguoiXuLy like N'%' + @Search + N'%'
       or May like N'%' + @Search + N'%')
order by NgayXuly desc;";
            return Query(
                sql,
                CreateFilterParameters(search, action, start, endExclusive));
        }

        /// <summary>
        /// Builds a new array on each call, because a SqlParameter can belong to only one command's
        /// collection. A null search or action becomes an empty string, which turns that filter
        /// off.
        /// </summary>
        private static SqlParameter[] CreateFilterParameters(
            string search,
            string action,
            DateTime start,
            DateTime endExclusive)
        {
            return new SqlParameter[]
            {
                new SqlParameter("@Search", SqlDbType.NVarChar, 500)
                {
                    Value = (search ?? string.Empty).Trim()
                },
                new SqlParameter("@Action", SqlDbType.NVarChar, 150)
                {
                    Value = (action ?? string.Empty).Trim()
                },
                new SqlParameter("@Start", SqlDbType.DateTime) { Value = start },
                new SqlParameter("@End", SqlDbType.DateTime) { Value = endExclusive }
            };
        }

        /// <summary>
        /// Always returns a DataTable, never null. The table is empty when the connection string is
        /// blank, and its rows are cleared after an exception, whose text is kept in
        /// LastQueryError.
        /// </summary>
        private static DataTable Query(string sql, SqlParameter[] parameters)
        {
            DataTable result = new DataTable();
            string connectionString = GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                LastQueryError = "Connection string is empty.";
                return result;
            }
            try
            {
                LastQueryError = null;
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand(sql, connection))
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    if (parameters != null)
                        command.Parameters.AddRange(parameters);
                    connection.Open();
                    adapter.Fill(result);
                }
            }
            catch (Exception exception)
            {
                LastQueryError = exception.ToString();
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Returns the first column of the first row, or null on a blank connection string or an
        /// exception; only the exception sets LastQueryError.
        /// </summary>
        private static object Scalar(string sql, SqlParameter[] parameters)
        {
            string connectionString = GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString))
                return null;
            try
            {
                LastQueryError = null;
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    if (parameters != null)
                        command.Parameters.AddRange(parameters);
                    connection.Open();
                    return command.ExecuteScalar();
                }
            }
            catch (Exception exception)
            {
                LastQueryError = exception.ToString();
                return null;
            }
        }
    }

    /// <summary>
    /// Reads invoice statistics from vehicle turns in Car and monthly-ticket entries in ticketlog,
    /// returning a totals table and a capped detail table in one DataSet.
    /// </summary>
    internal static class ElectronicInvoiceStatisticsProcess
    {
        /// <summary>
        /// Caps only the detail rows; the totals still cover every matching row.
        /// </summary>
        internal const int MaximumDetailRows = 5000;

        internal static string LastError { get; private set; }

        /// <summary>
        /// status -1 means any status; other values are passed as given and matched exactly. With
        /// dateMode 1 each row is dated by Car.DateProcess or ticketlog.timeprocess, otherwise by
        /// Car.TimeEnd or ticketlog.DateProcess. source 0 selects Car, 1 selects ticketlog, and any
        /// other value selects both.
        /// </summary>
        internal static DataSet Read(
            DateTime start,
            DateTime endExclusive,
            int status,
            int dateMode,
            int source,
            string search)
        {
            DataSet result = new DataSet();
            string connectionString = LogProcess.GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                LastError = "Chưa có cấu hình kết nối cơ sở dữ liệu.";
                return result;
            }
            try
            {
                LastError = null;
                // Both sources are merged into #InvoiceRows first, so the totals and the detail
                // list come from the same filtered set. ticketlog amounts are text: commas are
                // removed and values that cannot be parsed count as 0, e.g. 1,200,000 becomes
                // 1200000. DateStart and DateEnd are parsed as dd/mm/yyyy (style 103) and become
                // NULL when invalid. Only ticketlog rows with an ikey and one of the three listed
                // process types are included.
                const string sql = @"
set nocount on;
set transaction isolation level read uncommitted;

select *
into #InvoiceRows
from
(
    select
        0 as SourceType,
        N'Xe vào/ra' as SourceText,
        cast(isnull(IKey,N'') as nvarchar(255)) as RecordKey,
        cast(ID as nvarchar(100)) as TurnID,
        cast(Digit as nvarchar(300)) as Digit,
        convert(decimal(18,0), isnull(Cost, 0)) as Cost,
        isnull([status], 0) as StatusValue,
        case when isnull([status], 0) = 1
             then N'Thành công'
             else N'Chưa đẩy hoặc thất bại' end as StatusText,
        cast(IKey as nvarchar(255)) as InvoiceKey,
        cast(NoTax as nvarchar(50)) as InvoiceNo,
        cast(DateProcess as datetime) as ProcessDate,
        cast(ErrorLog as nvarchar(1000)) as ErrorLog,
        cast(TimeStart as datetime) as TimeStart,
        cast(TimeEnd as datetime) as TimeEnd,
        cast(case when @DateMode = 1 then DateProcess else TimeEnd end as datetime)
            as StatisticDate
    from dbo.Car

    union all

    select
        1 as SourceType,
        N'Vé tháng' as SourceText,
        cast(isnull(ikey,N'') as nvarchar(255)) as RecordKey,
        cast(ID as nvarchar(100)) as TurnID,
        cast(Digit as nvarchar(300)) as Digit,
        case when try_convert(decimal(18,0), replace(isnull(Amount,''),',','')) is not null
             then convert(decimal(18,0), replace(Amount,',',''))
             else convert(decimal(18,0),0) end as Cost,
        isnull([status], 0) as StatusValue,
        case when isnull([status], 0) = 1
             then N'Thành công'
             else N'Chưa đẩy hoặc thất bại' end as StatusText,
        cast(ikey as nvarchar(255)) as InvoiceKey,
        cast(Notax as nvarchar(50)) as InvoiceNo,
        cast(timeprocess as datetime) as ProcessDate,
        cast(errorlog as nvarchar(1000)) as ErrorLog,
        try_convert(datetime, DateStart, 103) as TimeStart,
        try_convert(datetime, DateEnd, 103) as TimeEnd,
        cast(case when @DateMode = 1 then timeprocess else DateProcess end as datetime)
            as StatisticDate
    from dbo.ticketlog
    where ikey is not null
      and ProcessType in (N'Thêm vé tháng', N'Gia hạn vé tháng',
                          N'Mất thẻ tháng / Đổi mã thẻ')
) as InvoiceSource
where StatisticDate >= @Start
  and StatisticDate < @End
  and (@Source = -1 or SourceType = @Source)
  and (@Status = -1 or StatusValue = @Status)
  and (@Search = N''
       or TurnID like N'%' + @Search + N'%'
       or isnull(Digit, N'') like N'%' + @Search + N'%'
       or isnull(InvoiceKey, N'') like N'%' + @Search + N'%'
       or isnull(InvoiceNo, N'') like N'%' + @Search + N'%'
       or isnull(ErrorLog, N'') like N'%' + @Search + N'%');

select
    count_big(*) as TotalCount,
    sum(case when StatusValue = 1 then convert(bigint, 1) else 0 end) as SuccessCount,
    sum(case when StatusValue = 0 then convert(bigint, 1) else 0 end) as PendingOrFailedCount,
    sum(case when StatusValue = 1 then convert(decimal(38,0), isnull(Cost, 0))
             else convert(decimal(38,0), 0) end) as SuccessfulAmount
from #InvoiceRows;

select top (@MaximumRows)
    SourceType, SourceText, RecordKey, TurnID, Digit, Cost,
    StatusValue, StatusText, InvoiceKey, InvoiceNo,
    ProcessDate, ErrorLog, TimeStart, TimeEnd, StatisticDate
from #InvoiceRows
order by StatisticDate desc, TurnID;

drop table #InvoiceRows;";

                using (SqlConnection connection =
                       new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand(sql, connection))
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    // A 60-second timeout replaces the 30-second default for this multi-statement
                    // batch.
                    command.CommandTimeout = 60;
                    command.Parameters.Add("@Start", SqlDbType.DateTime).Value = start;
                    command.Parameters.Add("@End", SqlDbType.DateTime).Value = endExclusive;
                    command.Parameters.Add("@Status", SqlDbType.Int).Value = status;
                    // A dateMode other than 1 is sent as 0, and a source outside 0..1 as -1, so
                    // the SQL only sees the modes it handles.
                    command.Parameters.Add("@DateMode", SqlDbType.Int).Value =
                        dateMode == 1 ? 1 : 0;
                    command.Parameters.Add("@Source", SqlDbType.Int).Value =
                        source >= 0 && source <= 1 ? source : -1;
                    command.Parameters.Add("@Search", SqlDbType.NVarChar, 250).Value =
                        (search ?? string.Empty).Trim();
                    command.Parameters.Add("@MaximumRows", SqlDbType.Int).Value =
                        MaximumDetailRows;
                    adapter.Fill(result);
                }
                // Tables are named in result-set order: the single-row totals first, then the
                // details sorted newest first. In the totals, StatusValue 1 counts as success and
                // exactly 0 as pending or failed, so any other status appears only in TotalCount.
                if (result.Tables.Count > 0)
                    result.Tables[0].TableName = "Summary";
                if (result.Tables.Count > 1)
                    result.Tables[1].TableName = "Details";
            }
            catch (Exception exception)
            {
                // Only the exception message is kept, not the full text as in LogProcess, and any
                // partly filled tables are dropped so the caller gets an empty DataSet.
                LastError = exception.Message;
                result.Tables.Clear();
            }
            return result;
        }

        /// <summary>
        /// Lists monthly-ticket invoice entries from ticketlog whose DateProcess falls in [start,
        /// endExclusive). A status outside 0..1 means any status, and companySearch matches either
        /// Company or TenKH.
        /// </summary>
        internal static DataSet ReadMonthly(
            DateTime start,
            DateTime endExclusive,
            int status,
            string companySearch)
        {
            DataSet result = new DataSet();
            string connectionString = LogProcess.GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                LastError = "Chưa có cấu hình kết nối cơ sở dữ liệu.";
                return result;
            }
            try
            {
                LastError = null;
                // Each row starts with Selected set to false, and NULL text fields become blanks.
                // The totals count and sum status 0 rows only, with Amount parsed from text as in
                // Read.
                const string sql = @"
set nocount on;
set transaction isolation level read uncommitted;

select
    cast(0 as bit) as Selected,
    cast(isnull(ikey,N'') as nvarchar(255)) as RecordKey,
    RowID,
    ProcessType,
    cast(ID as nvarchar(100)) as CardNumber,
    cast(Digit as nvarchar(300)) as PlateNumber,
    cast(isnull(TenKH,N'') as nvarchar(250)) as CustomerName,
    cast(isnull(Company,N'') as nvarchar(100)) as Company,
    cast(isnull(CMND,N'') as nvarchar(50)) as TaxCode,
    cast(isnull(CarKind,N'') as nvarchar(300)) as VehicleType,
    cast(isnull(DateStart,N'') as nvarchar(100)) as DateStart,
    cast(isnull(DateEnd,N'') as nvarchar(100)) as DateEnd,
    case when try_convert(decimal(18,0), replace(isnull(Amount,''),',','')) is not null
         then convert(decimal(18,0), replace(Amount,',',''))
         else convert(decimal(18,0),0) end as Amount,
    isnull([status],0) as StatusValue,
    case when isnull([status],0) = 1
         then N'Thành công'
         else N'Chưa đẩy hoặc thất bại' end as StatusText,
    cast(isnull(Notax,N'') as nvarchar(50)) as InvoiceNo,
    cast(isnull(ikey,N'') as nvarchar(255)) as InvoiceKey,
    DateProcess as CreatedDate,
    timeprocess as InvoiceProcessDate,
    cast(isnull(errorlog,N'') as nvarchar(1000)) as ErrorLog
into #MonthlyInvoiceRows
from dbo.ticketlog
where ikey is not null
  and ProcessType in (N'Thêm vé tháng', N'Gia hạn vé tháng',
                      N'Mất thẻ tháng / Đổi mã thẻ')
  and DateProcess >= @Start
  and DateProcess < @End
  and (@Status = -1 or isnull([status],0) = @Status)
  and (@Company = N''
       or isnull(Company,N'') like N'%' + @Company + N'%'
       or isnull(TenKH,N'') like N'%' + @Company + N'%');

select
    count_big(*) as TotalCount,
    sum(case when StatusValue = 0 then convert(bigint,1) else 0 end) as PendingCount,
    sum(case when StatusValue = 0 then convert(decimal(38,0),Amount)
             else convert(decimal(38,0),0) end) as PendingAmount
from #MonthlyInvoiceRows;

select top (@MaximumRows)
    Selected, RecordKey, RowID, ProcessType, CardNumber, PlateNumber,
    CustomerName, Company, TaxCode, VehicleType, DateStart, DateEnd,
    Amount, StatusValue, StatusText, InvoiceNo, InvoiceKey,
    CreatedDate, InvoiceProcessDate, ErrorLog
from #MonthlyInvoiceRows
order by CreatedDate desc, RowID desc;

drop table #MonthlyInvoiceRows;";
                using (SqlConnection connection =
                       new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand(sql, connection))
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    command.CommandTimeout = 60;
                    command.Parameters.Add("@Start", SqlDbType.DateTime).Value = start;
                    command.Parameters.Add("@End", SqlDbType.DateTime).Value = endExclusive;
                    command.Parameters.Add("@Status", SqlDbType.Int).Value =
                        status >= 0 && status <= 1 ? status : -1;
                    command.Parameters.Add("@Company", SqlDbType.NVarChar, 100).Value =
                        (companySearch ?? string.Empty).Trim();
                    command.Parameters.Add("@MaximumRows", SqlDbType.Int).Value =
                        MaximumDetailRows;
                    adapter.Fill(result);
                }
                // Named MonthlySummary and MonthlyDetails in result-set order; a failure leaves an
                // empty DataSet and the message in LastError.
                if (result.Tables.Count > 0)
                    result.Tables[0].TableName = "MonthlySummary";
                if (result.Tables.Count > 1)
                    result.Tables[1].TableName = "MonthlyDetails";
            }
            catch (Exception exception)
            {
                LastError = exception.Message;
                result.Tables.Clear();
            }
            return result;
        }
    }

    /// <summary>
    /// Holds one monthly ticket invoice row; Address, Email, Location, ProductName and ArisingDate
    /// have no matching column in ReadMonthly's result.
    /// </summary>
    internal sealed class MonthlyTicketInvoiceRecord
    {
        internal int RowId { get; set; }
        internal string ProcessType { get; set; }
        internal string CardNumber { get; set; }
        internal string PlateNumber { get; set; }
        internal string CustomerName { get; set; }
        internal string Company { get; set; }
        internal string TaxCode { get; set; }
        internal string Address { get; set; }
        internal string Email { get; set; }
        internal string VehicleType { get; set; }
        internal string DateStart { get; set; }
        internal string DateEnd { get; set; }
        internal decimal Amount { get; set; }
        internal string InvoiceKey { get; set; }
        internal int Status { get; set; }
        internal string ErrorLog { get; set; }
        internal string InvoiceNumber { get; set; }
        internal string Location { get; set; }
        internal string ProductName { get; set; }
        internal DateTime ArisingDate { get; set; }
    }

    internal sealed class MonthlyInvoiceCustomerInfo
    {
        internal string BuyerName { get; set; }
        internal string CompanyName { get; set; }
        internal string TaxCode { get; set; }
        internal string Address { get; set; }
        internal string Email { get; set; }
        internal string ProductName { get; set; }
        internal DateTime ArisingDate { get; set; }
        internal bool IsCompanyInvoice { get; set; }
    }

    internal sealed class MonthlyInvoicePublishResult
    {
        internal bool Success { get; set; }
        internal string Message { get; set; }
        internal string InvoiceNumber { get; set; }
    }
}
