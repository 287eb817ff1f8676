/*
 * Keeps a company directory table in SQL Server and lets callers list, add, edit, soft-delete and
 * rename companies. Every public operation first calls EnsureSchema, which creates or repairs
 * dbo.CompanyDirectory once per process and then seeds it from company names already in the
 * monthly ticket table. Failures come back as false or -1 plus the shared LastError text, which
 * each call resets or overwrites, so callers should read it right after the failing call. A rename
 * that must also rewrite monthly tickets runs in one serializable transaction and then raises
 * MonthlyTicketCompanyDataChanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using LorveLio.C.Controller;

namespace LorveLio
{
    internal static class CompanyDirectoryProcess
    {
        private static readonly object SchemaLock = new object();

        /// <summary>
        /// 0 until the schema batch succeeds, then 1 for the rest of the process; read with
        /// Volatile.Read outside the lock and set with Interlocked.Exchange so the unlocked fast
        /// path sees the published value.
        /// </summary>
        private static int schemaReady;

        /// <summary>
        /// Raised only after UpdateCompanyAndMonthlyTickets commits, with a null sender, so
        /// listeners can reload tickets that now carry the new company details.
        /// </summary>
        internal static event EventHandler MonthlyTicketCompanyDataChanged;

        /// <summary>
        /// Shared by all methods and threads, so it holds whatever the last writer stored.
        /// </summary>
        internal static string LastError { get; private set; }

        /// <summary>
        /// Returns true at once when the flag is set; otherwise rechecks inside the lock, because
        /// another thread may have finished meanwhile, runs the create-and-repair batch, marks the
        /// schema ready and runs the one-time import. On an exception it stores the message and
        /// returns false with the flag still 0, so the next call retries.
        /// </summary>
        internal static bool EnsureSchema()
        {
            if (Volatile.Read(ref schemaReady) == 1)
                return true;

            lock (SchemaLock)
            {
                if (schemaReady == 1)
                    return true;

                LastError = string.Empty;

                try
                {
                    using (var connection = new SqlConnection(LogProcess.GetConnectionString()))
                    {
                        // Safe to rerun: the table and its unique index on CompanyName are created
                        // only when missing, and each column check adds only what an older table
                        // lacks. IsActive and CreatedAt are added nullable with a default WITH
                        // VALUES so existing rows receive 1 and the current time, and the final
                        // UPDATE sets any remaining NULL IsActive to 1 so the IsActive = 1 filters
                        // elsewhere include older rows.
                        const string sql = @"
IF OBJECT_ID(N'dbo.CompanyDirectory', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.CompanyDirectory
    (
        CompanyID INT IDENTITY(1,1) NOT NULL
            CONSTRAINT PK_CompanyDirectory PRIMARY KEY,
        CompanyName NVARCHAR(250) NOT NULL,
        [Address] NVARCHAR(500) NULL,
        TaxCode NVARCHAR(50) NULL,
        Email NVARCHAR(250) NULL,
        IsActive BIT NOT NULL
            CONSTRAINT DF_CompanyDirectory_IsActive DEFAULT(1),
        CreatedAt DATETIME NOT NULL
            CONSTRAINT DF_CompanyDirectory_CreatedAt DEFAULT(GETDATE()),
        UpdatedAt DATETIME NULL
    );

    CREATE UNIQUE INDEX UX_CompanyDirectory_CompanyName
        ON dbo.CompanyDirectory(CompanyName);
END;

IF COL_LENGTH(N'dbo.CompanyDirectory', N'Email') IS NULL
BEGIN
    ALTER TABLE dbo.CompanyDirectory ADD Email NVARCHAR(250) NULL;
END;

IF COL_LENGTH(N'dbo.CompanyDirectory', N'Address') IS NULL
    ALTER TABLE dbo.CompanyDirectory ADD [Address] NVARCHAR(500) NULL;
IF COL_LENGTH(N'dbo.CompanyDirectory', N'TaxCode') IS NULL
    ALTER TABLE dbo.CompanyDirectory ADD TaxCode NVARCHAR(50) NULL;
IF COL_LENGTH(N'dbo.CompanyDirectory', N'IsActive') IS NULL
    ALTER TABLE dbo.CompanyDirectory ADD IsActive BIT NULL CONSTRAINT DF_CompanyDirectory_IsActiveRepair DEFAULT(1) WITH VALUES;
IF COL_LENGTH(N'dbo.CompanyDirectory', N'CreatedAt') IS NULL
    ALTER TABLE dbo.CompanyDirectory ADD CreatedAt DATETIME NULL CONSTRAINT DF_CompanyDirectory_CreatedAtRepair DEFAULT(GETDATE()) WITH VALUES;
IF COL_LENGTH(N'dbo.CompanyDirectory', N'UpdatedAt') IS NULL
    ALTER TABLE dbo.CompanyDirectory ADD UpdatedAt DATETIME NULL;

UPDATE dbo.CompanyDirectory SET IsActive = 1 WHERE IsActive IS NULL;";

                        using (var command = new SqlCommand(sql, connection))
                        {
                            command.CommandTimeout = 30;
                            connection.Open();
                            command.ExecuteNonQuery();
                        }
                    }

                    // The flag is set before the import, so a failing import never makes
                    // EnsureSchema report failure, and the import runs only on the call that first
                    // sets the flag.
                    Interlocked.Exchange(ref schemaReady, 1);
                    TryImportExistingCompanies();
                    return true;
                }
                catch (Exception exception)
                {
                    LastError = exception.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// Seeds the directory from existing monthly tickets, skipping names already present; any
        /// error is swallowed.
        /// </summary>
        private static void TryImportExistingCompanies()
        {
            try
            {
                using (var connection = new SqlConnection(LogProcess.GetConnectionString()))
                {
                    // The import runs through sp_executesql inside the existence check, so it is
                    // compiled only when dbo.ticketmonth exists. Names are trimmed and grouped,
                    // keeping the largest non-blank address, cmnd and email per name. Skipped:
                    // blank names, names starting with the LƯU Ý prefix or containing TIMESTART or
                    // TIMEEND, and code-like values of at most 20 characters that contain a digit
                    // and only letters, digits, dots and hyphens, so ABC-123 is skipped while Cong
                    // ty ABC 1 is kept because of its spaces.
                    const string sql = @"
IF OBJECT_ID(N'dbo.ticketmonth', N'U') IS NOT NULL
BEGIN
    DECLARE @import nvarchar(max) = N'
;WITH ExistingCompanies AS
(
    SELECT LTRIM(RTRIM(company)) AS CompanyName,
           MAX(NULLIF(LTRIM(RTRIM([address])), N'''')) AS [Address],
           MAX(NULLIF(LTRIM(RTRIM(cmnd)), N'''')) AS TaxCode,
           MAX(NULLIF(LTRIM(RTRIM(email)), N'''')) AS Email
    FROM dbo.ticketmonth
    WHERE NULLIF(LTRIM(RTRIM(company)), N'''') IS NOT NULL
      AND UPPER(LTRIM(RTRIM(company))) NOT LIKE N''LƯU Ý%''
      AND UPPER(LTRIM(RTRIM(company))) NOT LIKE N''%TIMESTART%''
      AND UPPER(LTRIM(RTRIM(company))) NOT LIKE N''%TIMEEND%''
      AND NOT
      (
          LEN(LTRIM(RTRIM(company))) <= 20
          AND LTRIM(RTRIM(company)) LIKE N''%[0-9]%''
          AND LTRIM(RTRIM(company)) NOT LIKE N''%[^A-Za-z0-9.-]%''
      )
    GROUP BY LTRIM(RTRIM(company))
)
INSERT INTO dbo.CompanyDirectory (CompanyName, [Address], TaxCode, Email)
SELECT source.CompanyName, source.[Address], source.TaxCode, source.Email
FROM ExistingCompanies source
WHERE NOT EXISTS (SELECT 1 FROM dbo.CompanyDirectory target
                  WHERE target.CompanyName = source.CompanyName);';
    EXEC sys.sp_executesql @import;
END;";
                    using (var command = new SqlCommand(sql, connection))
                    {
                        command.CommandTimeout = 30;
                        connection.Open();
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The result table is built before any database work, so callers get the same columns with
        /// zero rows when the schema cannot be ensured or the query fails. Fill matches the
        /// lowercase SQL aliases to those columns, and ISNULL turns missing details into empty
        /// strings.
        /// </summary>
        internal static DataTable GetCompanies()
        {
            var result = CreateResultTable();
            if (!EnsureSchema()) return result;

            try
            {
                using (var connection = new SqlConnection(LogProcess.GetConnectionString()))
                {
                    const string sql = @"
SELECT CompanyName AS company,
       CompanyID AS companyid,
       ISNULL([Address], N'') AS address,
       ISNULL(TaxCode, N'') AS taxcode,
       ISNULL(Email, N'') AS email
FROM dbo.CompanyDirectory
WHERE IsActive = 1
ORDER BY CompanyName;";
                    using (var adapter = new SqlDataAdapter(sql, connection))
                    {
                        adapter.Fill(result);
                    }
                }
            }
            catch (Exception exception)
            {
                // Drops any rows Fill added before the failure so a partial list is never
                // returned.
                result.Clear();
                LastError = exception.Message;
            }

            return result;
        }

        internal static bool SaveCompany(string companyName, string address,
            string taxCode, string email = null)
        {
            companyName = Normalize(companyName);
            if (companyName.Length == 0 || !EnsureSchema()) return false;

            try
            {
                using (var connection = new SqlConnection(
                    LogProcess.GetConnectionString()))
                {
                    const string sql = @"
UPDATE dbo.CompanyDirectory
SET [Address] = COALESCE(NULLIF(@Address, N''), [Address]),
    TaxCode = COALESCE(NULLIF(@TaxCode, N''), TaxCode),
    Email = COALESCE(NULLIF(@Email, N''), Email),
    IsActive = 1,
    UpdatedAt = GETDATE()
WHERE CompanyName = @CompanyName;

IF @@ROWCOUNT = 0
BEGIN
    INSERT INTO dbo.CompanyDirectory
        (CompanyName, [Address], TaxCode, Email, IsActive)
    VALUES
        (@CompanyName, NULLIF(@Address, N''), NULLIF(@TaxCode, N''),
         NULLIF(@Email, N''), 1);
END;";

                    using (var command = new SqlCommand(sql, connection))
                    {
                        command.CommandTimeout = 15;
                        command.Parameters.Add("@CompanyName", SqlDbType.NVarChar, 250).Value = companyName;
                        command.Parameters.Add("@Address", SqlDbType.NVarChar, 500).Value = Normalize(address);
                        command.Parameters.Add("@TaxCode", SqlDbType.NVarChar, 50).Value = Normalize(taxCode);
                        command.Parameters.Add("@Email", SqlDbType.NVarChar, 250).Value = Normalize(email);

                        connection.Open();
                        // ExecuteNonQuery adds up rows across the UPDATE and the INSERT, so either
                        // path gives a positive count.
                        return command.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike SaveCompany, rejects a name that is already active and overwrites every detail,
        /// so blank arguments clear stored values. The severity 16 RAISERROR surfaces as a
        /// SqlException whose text ExecuteCompanyCommand puts in LastError. A soft-deleted row with
        /// the same name is revived in place, since the unique index would reject a second row.
        /// </summary>
        internal static bool AddCompany(string companyName, string address,
            string taxCode, string email = null)
        {
            companyName = Normalize(companyName);
            LastError = string.Empty;
            if (companyName.Length == 0)
            {
                LastError = "Tên công ty không được để trống.";
                return false;
            }

            if (!EnsureSchema())
            {
                LastError = "Không thể khởi tạo bảng danh mục công ty.";
                return false;
            }

            const string sql = @"
IF EXISTS
    (SELECT 1 FROM dbo.CompanyDirectory
     WHERE CompanyName = @CompanyName AND IsActive = 1)
BEGIN
    RAISERROR(N'Tên công ty đã tồn tại trong danh mục.', 16, 1);
END
ELSE
BEGIN
    UPDATE dbo.CompanyDirectory
    SET [Address] = NULLIF(@Address, N''),
        TaxCode = NULLIF(@TaxCode, N''),
        Email = NULLIF(@Email, N''),
        IsActive = 1,
        UpdatedAt = GETDATE()
    WHERE CompanyName = @CompanyName;

    IF @@ROWCOUNT = 0
        INSERT INTO dbo.CompanyDirectory
            (CompanyName, [Address], TaxCode, Email, IsActive)
        VALUES
            (@CompanyName, NULLIF(@Address, N''), NULLIF(@TaxCode, N''),
             NULLIF(@Email, N''), 1);
END;";

            return ExecuteCompanyCommand(sql, null, companyName,
                address, taxCode, email);
        }

        /// <summary>
        /// Edits one active row by id; an inactive or unknown id changes nothing and reports the
        /// no-data message. Monthly tickets are untouched. Taking a name held by any other row,
        /// active or not, breaks the unique index and is reported as a duplicate.
        /// </summary>
        internal static bool UpdateCompany(int companyId, string companyName,
            string address, string taxCode, string email = null)
        {
            companyName = Normalize(companyName);
            LastError = string.Empty;
            if (companyId <= 0 || companyName.Length == 0)
            {
                LastError = "Vui lòng chọn công ty và nhập tên công ty.";
                return false;
            }

            if (!EnsureSchema())
            {
                LastError = "Không thể khởi tạo bảng danh mục công ty.";
                return false;
            }

            const string sql = @"
UPDATE dbo.CompanyDirectory
SET CompanyName = @CompanyName,
    [Address] = NULLIF(@Address, N''),
    TaxCode = NULLIF(@TaxCode, N''),
    Email = NULLIF(@Email, N''),
    UpdatedAt = GETDATE()
WHERE CompanyID = @CompanyID AND IsActive = 1;";

            return ExecuteCompanyCommand(sql, companyId, companyName,
                address, taxCode, email);
        }

        /// <summary>
        /// Counts monthly tickets whose free-text company exactly matches the
        /// selected directory row.
        /// </summary>
        internal static int CountLinkedMonthlyTickets(int companyId)
        {
            LastError = string.Empty;
            if (companyId <= 0 || !EnsureSchema())
            {
                LastError = "Vui lòng chọn công ty cần cập nhật.";
                return -1;
            }

            try
            {
                using (var connection = new SqlConnection(
                    LogProcess.GetConnectionString()))
                {
                    // Joining on the id makes an unknown company yield 0 rather than an error.
                    // Both names are trimmed and NULL ticket companies become empty, so a ticket
                    // reading " ABC " matches ABC. The status set matches the one
                    // UpdateCompanyAndMonthlyTickets rewrites, so the count previews that update.
                    const string sql = @"
SELECT COUNT(*)
FROM dbo.TicketMonth ticket
INNER JOIN dbo.CompanyDirectory company
    ON company.CompanyID = @CompanyID
WHERE ticket.[Status] IN (0, 1, 3)
  AND LTRIM(RTRIM(ISNULL(ticket.Company, N''))) =
      LTRIM(RTRIM(company.CompanyName));";
                    using (var command = new SqlCommand(sql, connection))
                    {
                        command.CommandTimeout = 15;
                        command.Parameters.Add("@CompanyID", SqlDbType.Int).Value = companyId;
                        connection.Open();
                        return Convert.ToInt32(command.ExecuteScalar());
                    }
                }
            }
            catch (Exception exception)
            {
                LastError = exception.Message;
                return -1;
            }
        }

        /// <summary>
        /// Updates the directory and every monthly ticket with status 0, 1 or 3
        /// linked by an exact company name in one SQL transaction.
        /// </summary>
        internal static bool UpdateCompanyAndMonthlyTickets(int companyId,
            string companyName, string address, string taxCode,
            string email, out int affectedTickets)
        {
            // Inputs are trimmed once because the same values go to both tables; affectedTickets
            // starts at 0 so every failing path reports 0.
            affectedTickets = 0;
            companyName = Normalize(companyName);
            address = Normalize(address);
            taxCode = Normalize(taxCode);
            email = Normalize(email);
            LastError = string.Empty;

            if (companyId <= 0 || companyName.Length == 0)
            {
                LastError = "Vui lòng chọn công ty và nhập tên công ty.";
                return false;
            }

            if (!EnsureSchema())
            {
                LastError = "Không thể khởi tạo bảng danh mục công ty.";
                return false;
            }

            try
            {
                using (var connection = new SqlConnection(
                    LogProcess.GetConnectionString()))
                {
                    connection.Open();
                    // Serializable isolation plus UPDLOCK, HOLDLOCK on the read keeps the company
                    // row locked until commit, so two renames of the same company run one after
                    // the other and the second reads the name the first committed.
                    using (var transaction = connection.BeginTransaction(
                        System.Data.IsolationLevel.Serializable))
                    {
                        try
                        {
                            string oldCompanyName;
                            const string readSql = @"
SELECT CompanyName
FROM dbo.CompanyDirectory WITH (UPDLOCK, HOLDLOCK)
WHERE CompanyID = @CompanyID AND IsActive = 1;";
                            using (var read = new SqlCommand(readSql, connection, transaction))
                            {
                                read.Parameters.Add("@CompanyID", SqlDbType.Int).Value = companyId;
                                object oldValue = read.ExecuteScalar();
                                if (oldValue == null || oldValue == DBNull.Value)
                                    throw new InvalidOperationException(
                                        "Công ty không còn tồn tại trong danh mục.");
                                // The old name is the link between tickets and this company, so it
                                // must be read before the rename removes it from the directory.
                                oldCompanyName = Normalize(Convert.ToString(oldValue));
                            }

                            const string updateCompanySql = @"
UPDATE dbo.CompanyDirectory
SET CompanyName = @CompanyName,
    [Address] = NULLIF(@Address, N''),
    TaxCode = NULLIF(@TaxCode, N''),
    Email = NULLIF(@Email, N''),
    UpdatedAt = GETDATE()
WHERE CompanyID = @CompanyID AND IsActive = 1;";
                            using (var update = new SqlCommand(updateCompanySql,
                                connection, transaction))
                            {
                                AddCompanyParameters(update, companyId, companyName,
                                    address, taxCode, email);
                                // Any count other than one means the row vanished or was
                                // deactivated; throwing leads to the rollback.
                                if (update.ExecuteNonQuery() != 1)
                                    throw new InvalidOperationException(
                                        "Không thể cập nhật danh mục công ty.");
                            }

                            // Tickets get the trimmed strings directly, so blank details become
                            // empty strings there while the directory stores NULL. Only the ticket
                            // side is trimmed in SQL because @OldCompanyName was trimmed in C#.
                            // Example: renaming ABC Co to ABC Company rewrites every status 0, 1
                            // or 3 ticket whose trimmed company is ABC Co and returns that count
                            // in affectedTickets.
                            const string updateTicketsSql = @"
UPDATE dbo.TicketMonth
SET Company = @CompanyName,
    CMND = @TaxCode,
    [Address] = @Address,
    EMail = @Email
WHERE [Status] IN (0, 1, 3)
  AND LTRIM(RTRIM(ISNULL(Company, N''))) = @OldCompanyName;";
                            using (var updateTickets = new SqlCommand(updateTicketsSql,
                                connection, transaction))
                            {
                                updateTickets.CommandTimeout = 30;
                                updateTickets.Parameters.Add("@CompanyName",
                                    SqlDbType.NVarChar, 250).Value = companyName;
                                updateTickets.Parameters.Add("@Address",
                                    SqlDbType.NVarChar, 500).Value = address;
                                updateTickets.Parameters.Add("@TaxCode",
                                    SqlDbType.NVarChar, 50).Value = taxCode;
                                updateTickets.Parameters.Add("@Email",
                                    SqlDbType.NVarChar, 250).Value = email;
                                updateTickets.Parameters.Add("@OldCompanyName",
                                    SqlDbType.NVarChar, 250).Value = oldCompanyName;
                                affectedTickets = updateTickets.ExecuteNonQuery();
                            }

                            transaction.Commit();
                            // Listeners are notified only after Commit, so they never reload data
                            // that could still be rolled back.
                            NotifyMonthlyTicketCompanyDataChanged();
                            return true;
                        }
                        catch
                        {
                            // Undoes both updates together and rethrows so the outer handlers set
                            // LastError and zero the count.
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
            }
            catch (SqlException exception)
            {
                affectedTickets = 0;
                // 2601 and 2627 are SQL Server duplicate-key errors, raised here by the unique
                // index when the new name belongs to another row.
                LastError = exception.Number == 2601 || exception.Number == 2627
                    ? "Tên công ty đã tồn tại trong danh mục."
                    : exception.Message;
                return false;
            }
            catch (Exception exception)
            {
                affectedTickets = 0;
                LastError = exception.Message;
                return false;
            }
        }

        /// <summary>
        /// Soft delete: the row stays with IsActive = 0, so GetCompanies hides it and AddCompany or
        /// SaveCompany can revive it by name. Zero rows means the id is unknown or already
        /// inactive.
        /// </summary>
        internal static bool DeleteCompany(int companyId)
        {
            LastError = string.Empty;
            if (companyId <= 0 || !EnsureSchema())
            {
                LastError = "Vui lòng chọn công ty cần xóa.";
                return false;
            }

            try
            {
                using (var connection = new SqlConnection(LogProcess.GetConnectionString()))
                {
                    const string sql = @"
UPDATE dbo.CompanyDirectory
SET IsActive = 0, UpdatedAt = GETDATE()
WHERE CompanyID = @CompanyID AND IsActive = 1;";
                    using (var command = new SqlCommand(sql, connection))
                    {
                        command.Parameters.Add("@CompanyID", SqlDbType.Int).Value = companyId;
                        connection.Open();
                        if (command.ExecuteNonQuery() > 0) return true;

                        LastError = "Công ty không còn tồn tại trong danh mục.";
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

        private static bool ExecuteCompanyCommand(string sql, int? companyId,
            string companyName, string address, string taxCode, string email)
        {
            try
            {
                using (var connection = new SqlConnection(LogProcess.GetConnectionString()))
                using (var command = new SqlCommand(sql, connection))
                {
                    if (companyId.HasValue)
                        command.Parameters.Add("@CompanyID", SqlDbType.Int).Value = companyId.Value;

                    command.Parameters.Add("@CompanyName", SqlDbType.NVarChar, 250).Value = Normalize(companyName);
                    command.Parameters.Add("@Address", SqlDbType.NVarChar, 500).Value = Normalize(address);
                    command.Parameters.Add("@TaxCode", SqlDbType.NVarChar, 50).Value = Normalize(taxCode);
                    command.Parameters.Add("@Email", SqlDbType.NVarChar, 250).Value = Normalize(email);

                    connection.Open();
                    if (command.ExecuteNonQuery() > 0) return true;

                    LastError = "Không có dữ liệu nào được cập nhật.";
                    return false;
                }
            }
            catch (SqlException exception)
            {
                LastError = exception.Number == 2601 || exception.Number == 2627
                    ? "Tên công ty đã tồn tại trong danh mục."
                    : exception.Message;
                return false;
            }
            catch (Exception exception)
            {
                LastError = exception.Message;
                return false;
            }
        }

        private static void AddCompanyParameters(SqlCommand command,
            int companyId, string companyName, string address,
            string taxCode, string email)
        {
            command.Parameters.Add("@CompanyID", SqlDbType.Int).Value = companyId;
            command.Parameters.Add("@CompanyName", SqlDbType.NVarChar, 250).Value = Normalize(companyName);
            command.Parameters.Add("@Address", SqlDbType.NVarChar, 500).Value = Normalize(address);
            command.Parameters.Add("@TaxCode", SqlDbType.NVarChar, 50).Value = Normalize(taxCode);
            command.Parameters.Add("@Email", SqlDbType.NVarChar, 250).Value = Normalize(email);
        }

        /// <summary>
        /// The delegate is copied to a local so a concurrent unsubscribe cannot null it between the
        /// check and the loop. Each subscriber is called on its own with exceptions swallowed, so
        /// one failing listener neither stops the others nor turns a committed update into a
        /// reported failure.
        /// </summary>
        private static void NotifyMonthlyTicketCompanyDataChanged()
        {
            EventHandler handler = MonthlyTicketCompanyDataChanged;
            if (handler == null) return;

            foreach (EventHandler subscriber in handler.GetInvocationList())
            {
                try { subscriber(null, EventArgs.Empty); }
                catch
                {
                }
            }
        }

        private static DataTable CreateResultTable()
        {
            var result = new DataTable("CompanyDirectory");
            result.Columns.Add("companyid", typeof(int));
            result.Columns.Add("company", typeof(string));
            result.Columns.Add("address", typeof(string));
            result.Columns.Add("taxcode", typeof(string));
            result.Columns.Add("email", typeof(string));
            return result;
        }

        /// <summary>
        /// Maps null, empty and whitespace-only input to an empty string and trims anything else,
        /// so "  ABC  " becomes "ABC"; the SQL then stores empty details as NULL through NULLIF.
        /// </summary>
        private static string Normalize(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? string.Empty : value.Trim();
        }
    }
}
