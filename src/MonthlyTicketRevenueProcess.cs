/*
 * Reads monthly-ticket entries from dbo.ticketlog for reporting. GetFilterOptions returns the
 * distinct non-blank values of one of two allowed columns, for use as filter choices. GetRevenue
 * returns log rows inside a half-open date range, limited to creation and renewal entries, with
 * optional filters where an empty value turns that filter off. Both go through ExecuteTable, which
 * opens a new connection for each call, lets the caller add parameters first, and fills a
 * DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LorveLio.C.Controller;

namespace LorveLio
{
    internal static class MonthlyTicketRevenueProcess
    {
        internal static DataTable GetFilterOptions(string columnName)
        {
            // Only these two names get past this check. The name is spliced straight into the SQL
            // text because it is an identifier and cannot be passed as a parameter.
            if (columnName != "IDPart" && columnName != "Account")
                throw new ArgumentException("Unsupported filter column.", "columnName");

            string sql = "select distinct " + columnName + " as Value from dbo.ticketlog where "
                + columnName + " is not null and ltrim(rtrim(" + columnName + ")) <> '' order by "
                + columnName;

            return ExecuteTable(sql, null);
        }

        internal static DataTable GetRevenue(
            DateTime fromDate,
            DateTime toDateExclusive,
            string vehicleType,
            string employee,
            string customerName,
            string transactionType)
        {
            // The creation ProcessType is labelled 'Tạo mới' and every other matched row 'Gia
            // hạn'. A blank or non-numeric Amount becomes 0 through TRY_CONVERT. Each filter
            // parameter equal to N'' disables its condition. The customer name is matched as a
            // substring. Rows are returned newest first.
            string sql = @"
SELECT
    RowID AS STT,
    DateProcess AS NgayThu,
    CASE
        WHEN ProcessType = N'Thêm vé tháng' THEN N'Tạo mới'
        ELSE N'Gia hạn'
    END AS LoaiGiaoDich,
    ID AS MaThe,
    Digit AS BienSo,
    TenKH AS KhachHang,
    IDPart AS LoaiXe,
    DateStart AS TuNgay,
    DateEnd AS DenNgay,
    CASE
        WHEN TRY_CONVERT(decimal(18,2), NULLIF(Amount, '')) IS NOT NULL
            THEN TRY_CONVERT(decimal(18,2), NULLIF(Amount, ''))
        ELSE CONVERT(decimal(18,2), 0)
    END AS SoTien,
    Account AS NhanVien
FROM dbo.ticketlog
WHERE DateProcess >= @fromDate
  AND DateProcess < @toDate
  AND
  (
      ProcessType = N'Thêm vé tháng'
      OR ProcessType LIKE N'Gia%vé tháng'
  )
  AND (@vehicleType = N'' OR IDPart = @vehicleType)
  AND (@employee = N'' OR Account = @employee)
  AND (@customerName = N'' OR TenKH LIKE N'%' + @customerName + N'%')
  AND
  (
      @transactionType = N''
      OR (@transactionType = N'Tạo mới'
          AND ProcessType = N'Thêm vé tháng')
      OR (@transactionType = N'Gia hạn'
          AND ProcessType LIKE N'Gia%vé tháng')
  )
ORDER BY DateProcess DESC, RowID DESC;";

            return ExecuteTable(sql, delegate (SqlCommand command)
            {
                // The upper bound is exclusive, so to cover all of March the caller passes 1 March
                // and 1 April.
                command.Parameters.Add("@fromDate", SqlDbType.DateTime).Value =
                    fromDate;
                command.Parameters.Add("@toDate", SqlDbType.DateTime).Value =
                    toDateExclusive;
                // A null or whitespace-only argument trims to an empty string, which the query
                // treats as no filter.
                command.Parameters.Add("@vehicleType", SqlDbType.NVarChar, 300).Value =
                    (vehicleType ?? string.Empty).Trim();
                command.Parameters.Add("@employee", SqlDbType.NVarChar, 100).Value =
                    (employee ?? string.Empty).Trim();
                command.Parameters.Add("@customerName", SqlDbType.NVarChar, 255).Value =
                    (customerName ?? string.Empty).Trim();
                command.Parameters.Add("@transactionType", SqlDbType.NVarChar, 30).Value =
                    (transactionType ?? string.Empty).Trim();
            });
        }

        /// <summary>
        /// configure may be null and runs before the connection opens. The 30-second timeout is set
        /// after it, so it replaces any timeout the callback set. Disposing the connection closes
        /// it.
        /// </summary>
        private static DataTable ExecuteTable(string sql, Action<SqlCommand> configure)
        {
            DataTable table = new DataTable();
            using (SqlConnection connection = new SqlConnection(
                LogProcess.GetConnectionString()))
            using (SqlCommand command = new SqlCommand(sql, connection))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                if (configure != null)
                    configure(command);
                command.CommandTimeout = 30;
                connection.Open();
                adapter.Fill(table);
            }
            return table;
        }
    }
}
