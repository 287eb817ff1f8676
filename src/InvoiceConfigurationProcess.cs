/*
 * Reads and maintains the rows of dbo.Invoice, each an invoice-service configuration keyed by a
 * location code. GetConfigurations returns every row as a DataTable with lowercase aliased
 * columns. Add and Update validate an InvoiceConfigurationItem, then hand an SQL batch to the
 * shared Execute, which binds the item's properties and treats zero affected rows as failure.
 * Location uniqueness is checked in the same batch as the write, and RAISERROR turns a clash into
 * an exception whose text lands in LastError.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LorveLio.C.Controller;

namespace LorveLio
{
    /// <summary>
    /// Carries one configuration between callers and Execute; the SQL in this class stores TaxCode
    /// in the urlDemo column and VatRate in Thuesuat.
    /// </summary>
    internal sealed class InvoiceConfigurationItem
    {
        internal int Id { get; set; }
        internal bool UseIKey { get; set; }
        internal string ApiUser { get; set; }
        internal string ApiPassword { get; set; }
        internal string PublishUser { get; set; }
        internal string PublishPassword { get; set; }
        internal string ApiUrl { get; set; }
        internal string ApiUrl1 { get; set; }
        internal string ApiUrl2 { get; set; }
        internal string TaxCode { get; set; }
        internal string Location { get; set; }
        internal string Serial { get; set; }
        internal string Pattern { get; set; }
        internal int VatRate { get; set; }
    }

    internal static class InvoiceConfigurationProcess
    {
        /// <summary>
        /// Message from the latest failure; every public method clears it first.
        /// </summary>
        internal static string LastError { get; private set; }

        /// <summary>
        /// Returns all configurations ordered by location, then id. ISNULL gives text columns an
        /// empty string and the flag and rate a 0, so callers never see DBNull, and location is
        /// trimmed the same way Add and Update compare it. On error the table keeps its columns but
        /// loses any rows.
        /// </summary>
        internal static DataTable GetConfigurations()
        {
            var result = CreateResultTable();
            LastError = string.Empty;

            try
            {
                using (var connection = new SqlConnection(LogProcess.GetConnectionString()))
                {
                    const string sql = @"
select InvoiceConfigID as configid,
       isnull(isIkey,0) as isikey,
       isnull([user],N'') as apiuser,
       isnull([password],N'') as apipassword,
       isnull(CCuser,N'') as publishuser,
       isnull(CCpassword,N'') as publishpassword,
       isnull([url],N'') as apiurl,
       isnull(url1,N'') as apiurl1,
       isnull(url2,N'') as apiurl2,
       isnull(urlDemo,N'') as taxcode,
       ltrim(rtrim(isnull(location,N''))) as location,
       isnull(Serial,N'') as serial,
       isnull(Pattern,N'') as pattern,
       isnull(Thuesuat,0) as vatrate
from dbo.Invoice
order by location, InvoiceConfigID;";
                    using (var adapter = new SqlDataAdapter(sql, connection))
                    {
                        adapter.SelectCommand.CommandTimeout = 15;
                        adapter.Fill(result);
                    }
                }
            }
            catch (Exception exception)
            {
                LastError = exception.Message;
                result.Clear();
            }

            return result;
        }

        /// <summary>
        /// Inserts only when no stored row has the same trimmed location; a clash raises a severity
        /// 16 error that Execute reports as false with the message in LastError.
        /// </summary>
        internal static bool Add(InvoiceConfigurationItem item)
        {
            LastError = string.Empty;
            if (!Validate(item)) return false;

            const string sql = @"
if exists (select 1 from dbo.Invoice where ltrim(rtrim(isnull(location,N''))) = @Location)
    raiserror(N'Mã Location đã tồn tại.',16,1);
else
    insert into dbo.Invoice
        (isIkey,[user],[password],CCuser,CCpassword,[url],url1,url2,
         urlDemo,location,Serial,Pattern,Thuesuat)
    values
        (@UseIKey,@ApiUser,@ApiPassword,@PublishUser,@PublishPassword,@ApiUrl,
         @ApiUrl1,@ApiUrl2,@TaxCode,@Location,@Serial,@Pattern,@VatRate);";
            return Execute(sql, item, false);
        }

        /// <summary>
        /// The id must be positive before validation runs. The duplicate check skips the row
        /// itself, so keeping a row's own location passes while taking another row's location
        /// fails. An unknown id updates nothing and Execute reports the no-data message.
        /// </summary>
        internal static bool Update(InvoiceConfigurationItem item)
        {
            LastError = string.Empty;
            if (item == null || item.Id <= 0)
            {
                LastError = "Vui lòng chọn cấu hình cần cập nhật.";
                return false;
            }
            if (!Validate(item)) return false;

            const string sql = @"
if exists
(
    select 1 from dbo.Invoice
    where ltrim(rtrim(isnull(location,N''))) = @Location
      and InvoiceConfigID <> @ConfigID
)
    raiserror(N'Mã Location đã tồn tại.',16,1);
else
    update dbo.Invoice
    set isIkey=@UseIKey,[user]=@ApiUser,[password]=@ApiPassword,
        CCuser=@PublishUser,CCpassword=@PublishPassword,[url]=@ApiUrl,
        url1=@ApiUrl1,url2=@ApiUrl2,urlDemo=@TaxCode,location=@Location,
        Serial=@Serial,Pattern=@Pattern,Thuesuat=@VatRate
    where InvoiceConfigID=@ConfigID;";
            return Execute(sql, item, true);
        }

        /// <summary>
        /// Removes the row outright, unlike the company directory's soft delete; zero affected rows
        /// means it was already gone.
        /// </summary>
        internal static bool Delete(int configId)
        {
            LastError = string.Empty;
            if (configId <= 0)
            {
                LastError = "Vui lòng chọn cấu hình cần xóa.";
                return false;
            }

            try
            {
                using (var connection = new SqlConnection(LogProcess.GetConnectionString()))
                {
                    const string sql = "delete from dbo.Invoice where InvoiceConfigID=@ConfigID;";
                    using (var command = new SqlCommand(sql, connection))
                    {
                        command.Parameters.Add("@ConfigID", SqlDbType.Int).Value = configId;
                        connection.Open();
                        if (command.ExecuteNonQuery() > 0) return true;

                        LastError = "Cấu hình không còn tồn tại trong database.";
                        return false;
                    }
                }
            }
            catch (Exception exception)
            {
                LastError = exception.Message;
                return false;
            }
        }

        private static bool Execute(string sql, InvoiceConfigurationItem item,
            bool includeId)
        {
            try
            {
                using (var connection = new SqlConnection(LogProcess.GetConnectionString()))
                using (var command = new SqlCommand(sql, connection))
                {
                    command.CommandTimeout = 15;
                    if (includeId)
                        command.Parameters.Add("@ConfigID", SqlDbType.Int).Value = item.Id;

                    command.Parameters.Add("@UseIKey", SqlDbType.Int).Value =
                        item.UseIKey ? 1 : 0;
                    AddText(command, "@ApiUser", 50, item.ApiUser);
                    AddText(command, "@ApiPassword", 100, item.ApiPassword);
                    AddText(command, "@PublishUser", 50, item.PublishUser);
                    AddText(command, "@PublishPassword", 100, item.PublishPassword);
                    AddText(command, "@ApiUrl", 1000, item.ApiUrl);
                    AddText(command, "@ApiUrl1", 1000, item.ApiUrl1);
                    AddText(command, "@ApiUrl2", 1000, item.ApiUrl2);
                    AddText(command, "@TaxCode", 1000, item.TaxCode);
                    AddText(command, "@Location", 10, item.Location);
                    AddText(command, "@Serial", 10, item.Serial);
                    AddText(command, "@Pattern", 10, item.Pattern);
                    command.Parameters.Add("@VatRate", SqlDbType.Int).Value = item.VatRate;

                    connection.Open();
                    if (command.ExecuteNonQuery() > 0) return true;

                    LastError = "Không có dữ liệu nào được cập nhật.";
                    return false;
                }
            }
            catch (SqlException exception)
            {
                LastError = exception.Message;
                return false;
            }
            catch (Exception exception)
            {
                LastError = exception.Message;
                return false;
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, setting its message. The trimmed
        /// location is written back into the item, so the caller's object changes even when a later
        /// check fails. Example: "  HN01 " becomes "HN01" and passes; an 11-character location or a
        /// rate of 101 is rejected, while 0 and 100 pass.
        /// </summary>
        private static bool Validate(InvoiceConfigurationItem item)
        {
            if (item == null)
            {
                LastError = "Dữ liệu cấu hình không hợp lệ.";
                return false;
            }

            item.Location = Normalize(item.Location);
            if (item.Location.Length == 0)
            {
                LastError = "Mã Location không được để trống.";
                return false;
            }
            if (item.Location.Length > 10)
            {
                LastError = "Mã Location tối đa 10 ký tự theo cấu trúc bảng Invoice.";
                return false;
            }
            if (item.VatRate < 0 || item.VatRate > 100)
            {
                LastError = "Thuế suất phải nằm trong khoảng 0 đến 100%.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null or whitespace becomes an empty string rather than DBNull, so blank fields are
        /// stored as empty text.
        /// </summary>
        private static void AddText(SqlCommand command, string name, int size,
            string value)
        {
            command.Parameters.Add(name, SqlDbType.NVarChar, size).Value =
                Normalize(value);
        }

        private static string Normalize(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? string.Empty : value.Trim();
        }

        /// <summary>
        /// Column names match the SELECT aliases so Fill places each value in its typed column.
        /// </summary>
        private static DataTable CreateResultTable()
        {
            var result = new DataTable("InvoiceConfiguration");
            result.Columns.Add("configid", typeof(int));
            result.Columns.Add("isikey", typeof(int));
            result.Columns.Add("apiuser", typeof(string));
            result.Columns.Add("apipassword", typeof(string));
            result.Columns.Add("publishuser", typeof(string));
            result.Columns.Add("publishpassword", typeof(string));
            result.Columns.Add("apiurl", typeof(string));
            result.Columns.Add("apiurl1", typeof(string));
            result.Columns.Add("apiurl2", typeof(string));
            result.Columns.Add("taxcode", typeof(string));
            result.Columns.Add("location", typeof(string));
            result.Columns.Add("serial", typeof(string));
            result.Columns.Add("pattern", typeof(string));
            result.Columns.Add("vatrate", typeof(int));
            return result;
        }
    }
}
