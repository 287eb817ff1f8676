/*
 * Prepares, stores and publishes electronic invoices for monthly vehicle tickets whose payments
 * are logged in dbo.ticketlog. PrepareCandidates takes the latest log row for each selected RowID
 * and process type, gives it an invoice key and a waiting status. SaveInvoiceInformation can then
 * store buyer details on that row. PublishAsync sends one row, and PublishCombinedAsync sends
 * several rows as one invoice, to the invoice service. Seller settings come from the dbo.invoice
 * row whose location is VT: a URL containing "/api/" selects the REST path through
 * invoiceProcess.PublishAndVerifyAsync, and any other URL selects the SOAP ImportAndPublishInv
 * call built here. Every publish outcome is written back to the rows by invoice key, and status 1
 * marks a published row that later calls leave alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using LorveLio.C.Other.Invoice;

namespace LorveLio.C.Controller
{
    /// <summary>
    /// Hỗ trợ đẩy hóa đơn điện tử cho vé tháng.
    /// </summary>
    internal static class MonthlyTicketInvoiceProcess
    {
        /// <summary>
        /// Written into the TypeInv column of every row that PrepareCandidates readies for
        /// publishing.
        /// </summary>
        private const int PublishInvoiceType = 0;
        /// <summary>
        /// Location value that selects the dbo.invoice configuration row, compared after trimming
        /// and upper-casing. It is also the fallback location and key prefix when no such row
        /// exists.
        /// </summary>
        private const string MonthlyInvoiceLocation = "VT";

        /// <summary>
        /// Single static value shared by every caller and overwritten by the next call that sets
        /// it. PrepareCandidates, SaveInvoiceInformation and GetInvoiceRecord clear it at the
        /// start. The publish methods do not use it and report through their result object instead.
        /// </summary>
        internal static string LastError { get; private set; }

        /// <summary>
        /// Returns the VAT percentage from the VT configuration row. It returns 0 when that row is
        /// missing or when opening the connection or running the query throws. A rate of 0 makes
        /// SplitInclusiveTax treat the whole amount as net with no VAT.
        /// </summary>
        internal static int GetConfiguredVatRate()
        {
            try
            {
                using (var connection = new SqlConnection(LogProcess.GetConnectionString()))
                {
                    connection.Open();
                    var configuration = ReadConfiguration(connection);
                    return configuration == null
                        ? 0
                        : configuration.VatRate;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Public wrapper over SplitInclusiveTax, so callers use the same rounding as the invoice
        /// payloads. Example: 110000 at rate 10 gives net 100000 and VAT 10000.
        /// </summary>
        internal static void CalculateInclusiveTax(decimal grossAmount,
                                                   int vatRate,
                                                   out decimal netAmount,
                                                   out decimal vatAmount)
        {
            var tax = SplitInclusiveTax(grossAmount, vatRate);
            netAmount = tax.NetAmount;
            vatAmount = tax.VatAmount;
        }

        /// <summary>
        /// Readies the selected log rows for publishing and returns the ones now waiting with a
        /// key. An empty list means nothing qualified or an error occurred. In the error case
        /// LastError holds the reason.
        /// </summary>
        internal static IList<MonthlyTicketInvoiceRecord> PrepareCandidates(
            IEnumerable<string> rowIds,
            string processType)
        {
            var records = new List<MonthlyTicketInvoiceRecord>();
            LastError = null;

            // Unparseable ids become 0 through ParseRowId and are dropped together with negatives.
            // Distinct makes each RowID processed once even if it was selected twice.
            var ids = (rowIds ?? Enumerable.Empty<string>())
                .Select(ParseRowId)
                .Where(id => id > 0)
                .Distinct()
                .ToArray();

            // Returns before touching the database, so LastError stays null for an empty or
            // entirely invalid selection.
            if (ids.Length == 0)
                return records;

            var connectionString = LogProcess.GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                LastError = "Chưa có cấu hình kết nối cơ sở dữ liệu.";
                return records;
            }

            try
            {
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    // ReadLatestLog selects ArisingDate, so the column has to exist before the
                    // first read on this connection.
                    EnsureInvoiceInformationColumns(connection);

                    // The update below writes these columns. If any of the eight is absent, the
                    // whole batch stops here with no row changed.
                    if (!HasInvoiceColumns(connection))
                    {
                        LastError = "Bảng ticketlog chưa có đủ các cột hóa đơn điện tử.";
                        return records;
                    }

                    // Read once per batch; it becomes the key prefix and is written into each
                    // row's Location column.
                    var location = ReadLocation(connection);

                    foreach (var rowId in ids)
                    {
                        var record = ReadLatestLog(connection, rowId, processType);
                        // A missing row, a zero or negative amount, and an amount text that
                        // ParseAmount could not read (which yields 0) all leave the row
                        // unprepared.
                        if (record == null || record.Amount <= 0)
                            continue;

                        // Status 1 marks a published invoice. Such rows are not reset to waiting
                        // and keep their stored key and invoice number.
                        if (record.Status == 1)
                            continue;

                        // An existing key is kept, so a row that failed before is retried under
                        // the same key. Otherwise a fresh key is made from the location, for
                        // example "VT-MONTH-" followed by a timestamp and eight hex characters.
                        if (string.IsNullOrWhiteSpace(record.InvoiceKey))
                            record.InvoiceKey = CreateInvoiceKey(location);

                        record.Location = location;
                        record.Status = 0;
                        record.ErrorLog = "Chờ người dùng phát hành hóa đơn.";

                        // The "ikey is null" guard means a row that already has a key is not
                        // changed at all by this statement. The guard matches every row with this
                        // RowID and process type that has no key, not only the latest one. Notax
                        // and timeprocess are cleared so no earlier result remains on a newly
                        // keyed row.
                        using (var command = new SqlCommand(@"
update dbo.ticketlog
set [status] = 0,
    ikey = @IKey,
    errorlog = @ErrorLog,
    timeprocess = null,
    Notax = null,
    TypeInv = @TypeInv,
    Location = @Location
where RowID = @RowID
  and ProcessType = @ProcessType
  and ikey is null;", connection))
                        {
                            command.Parameters.Add("@IKey", SqlDbType.NVarChar, 255).Value = record.InvoiceKey;
                            command.Parameters.Add("@ErrorLog", SqlDbType.NVarChar, 1000).Value = record.ErrorLog;
                            command.Parameters.Add("@TypeInv", SqlDbType.Int).Value = PublishInvoiceType;
                            command.Parameters.Add("@Location", SqlDbType.NVarChar, 50).Value = location;
                            command.Parameters.Add("@RowID", SqlDbType.Int).Value = rowId;
                            command.Parameters.Add("@ProcessType", SqlDbType.NVarChar, 150).Value =
                                processType ?? string.Empty;
                            command.ExecuteNonQuery();
                        }

                        // Reads the row again so the returned record shows what the database holds
                        // after the guarded update. A record is returned only if it still has a
                        // positive amount, is unpublished and carries a key.
                        record = ReadLatestLog(connection, rowId, processType);
                        if (record != null
                            && record.Amount > 0
                            && record.Status != 1
                            && !string.IsNullOrWhiteSpace(record.InvoiceKey))
                        {
                            records.Add(record);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception empties the result so the caller never works on a partial batch.
                // Updates already run for earlier ids are not undone, because no transaction wraps
                // them.
                LastError = exception.Message;
                records.Clear();
            }

            return records;
        }

        /// <summary>
        /// Returns rows to the waiting state with a message saying the user skipped publishing, and
        /// clears timeprocess. Blank keys are ignored, and duplicates are removed
        /// case-insensitively. An empty list returns true without opening a connection. Published
        /// rows (status 1) are excluded by the where clause. Each key runs its own update outside a
        /// transaction, so an exception midway leaves earlier keys updated and returns false with
        /// LastError set.
        /// </summary>
        internal static bool MarkSkipped(IEnumerable<string> invoiceKeys)
        {
            var keys = (invoiceKeys ?? Enumerable.Empty<string>())
                .Where(key => !string.IsNullOrWhiteSpace(key))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToArray();
            if (keys.Length == 0)
                return true;

            try
            {
                using (var connection = new SqlConnection(LogProcess.GetConnectionString()))
                {
                    connection.Open();
                    foreach (var key in keys)
                    {
                        using (var command = new SqlCommand(@"
update dbo.ticketlog
set [status] = 0,
    errorlog = N'Người dùng đã bỏ qua phát hành; đang chờ đẩy lại.',
    timeprocess = null
where ikey = @IKey and isnull([status], 0) <> 1;", connection))
                        {
                            command.Parameters.Add("@IKey", SqlDbType.NVarChar, 255).Value = key;
                            command.ExecuteNonQuery();
                        }
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                LastError = exception.Message;
                return false;
            }
        }

        /// <summary>
        /// Keeps the stored amount, because a null invoiceAmount makes the SQL case expression
        /// write back the current Amount.
        /// </summary>
        internal static bool SaveInvoiceInformation(string invoiceKey,
                                                    MonthlyInvoiceCustomerInfo information)
        {
            return SaveInvoiceInformation(invoiceKey, information, null);
        }

        /// <summary>
        /// Copies buyer details onto the unpublished row with this key. It returns true only if at
        /// least one row was updated. Blank text fields become NULL through DbText, so clearing a
        /// field in the input clears the column.
        /// </summary>
        internal static bool SaveInvoiceInformation(string invoiceKey,
                                                    MonthlyInvoiceCustomerInfo information,
                                                    decimal? invoiceAmount)
        {
            LastError = null;
            // Both a key and an information object are required; nothing is written otherwise.
            if (string.IsNullOrWhiteSpace(invoiceKey) || information == null)
            {
                LastError = "Thông tin hóa đơn không hợp lệ.";
                return false;
            }

            try
            {
                using (var connection = new SqlConnection(LogProcess.GetConnectionString()))
                {
                    connection.Open();
                    EnsureInvoiceInformationColumns(connection);

                    // The status guard keeps the buyer details of an already published invoice
                    // from changing. Every unpublished row sharing the key is updated.
                    using (var command = new SqlCommand(@"
update dbo.ticketlog
set TenKH = @BuyerName,
    Company = @CompanyName,
    CMND = @TaxCode,
    Address = @Address,
    EMail = @Email,
    ProductName = @ProductName,
    ArisingDate = @ArisingDate,
    Amount = case when @Amount is null then Amount else @Amount end
where ikey = @IKey and isnull([status], 0) <> 1;", connection))
                    {
                        command.Parameters.Add("@BuyerName", SqlDbType.NVarChar, 500).Value = DbText(information.BuyerName);
                        command.Parameters.Add("@CompanyName", SqlDbType.NVarChar, 100).Value = DbText(information.CompanyName);
                        command.Parameters.Add("@TaxCode", SqlDbType.NVarChar, 50).Value = DbText(information.TaxCode);
                        command.Parameters.Add("@Address", SqlDbType.NVarChar, 500).Value = DbText(information.Address);
                        command.Parameters.Add("@Email", SqlDbType.NVarChar, 100).Value = DbText(information.Email);
                        command.Parameters.Add("@ProductName", SqlDbType.NVarChar, 500).Value = DbText(information.ProductName);
                        // DateTime.MinValue stands for no date and becomes today. Any other value
                        // is stored without its time part.
                        command.Parameters.Add("@ArisingDate", SqlDbType.DateTime).Value = information.ArisingDate == DateTime.MinValue
                            ? DateTime.Today
                            : information.ArisingDate.Date;
                        // Amount is stored as text with at most two decimals and an invariant
                        // point, in a form ParseAmount reads back. For example 1250000.50 becomes
                        // "1250000.5" and 1250000 becomes "1250000".
                        command.Parameters.Add("@Amount", SqlDbType.NVarChar, 50).Value = invoiceAmount == null
                            ? (object)DBNull.Value
                            : invoiceAmount.Value.ToString("0.##", CultureInfo.InvariantCulture);
                        command.Parameters.Add("@IKey", SqlDbType.NVarChar, 255).Value = invoiceKey;
                        // Zero rows means the key is unknown or the invoice is already published.
                        // Both cases return false with the same message.
                        var updated = command.ExecuteNonQuery() > 0;
                        if (!updated)
                            LastError = "Không tìm thấy hóa đơn đang chờ để lưu thông tin.";
                        return updated;
                    }
                }
            }
            catch (Exception exception)
            {
                LastError = exception.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the newest ticketlog row carrying this key, or null with LastError set for a
        /// blank key, no match or an exception. Rows published together share one key, and for them
        /// this gives the newest row of the group.
        /// </summary>
        internal static MonthlyTicketInvoiceRecord GetInvoiceRecord(string invoiceKey)
        {
            LastError = null;
            if (string.IsNullOrWhiteSpace(invoiceKey))
            {
                LastError = "Không tìm thấy mã hóa đơn.";
                return null;
            }

            try
            {
                using (var connection = new SqlConnection(LogProcess.GetConnectionString()))
                {
                    connection.Open();
                    EnsureInvoiceInformationColumns(connection);
                    var record = ReadByKey(connection, invoiceKey);
                    if (record == null)
                        LastError = "Không tìm thấy record hóa đơn vé tháng.";
                    return record;
                }
            }
            catch (Exception exception)
            {
                LastError = exception.Message;
                return null;
            }
        }

        /// <summary>
        /// Publishes one prepared row and records the outcome on it. Checks run in order: key,
        /// connection string, record, already published, configuration, then the company tax code.
        /// Only after all checks pass does a network call happen. Every failure after the record is
        /// found is also written to the row, so ticketlog shows the last error.
        /// </summary>
        internal static async Task<MonthlyInvoicePublishResult> PublishAsync(string invoiceKey)
        {
            if (string.IsNullOrWhiteSpace(invoiceKey))
                return Failure("Không tìm thấy mã hóa đơn.");

            var connectionString = LogProcess.GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString))
                return Failure("Chưa có cấu hình kết nối cơ sở dữ liệu.");

            MonthlyTicketInvoiceRecord record;
            InvoiceConfiguration configuration;
            // The record and configuration are read on a short-lived connection that is closed
            // before the network call. Later writes open their own connections through
            // UpdateResult.
            try
            {
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    EnsureInvoiceInformationColumns(connection);
                    record = ReadByKey(connection, invoiceKey);
                    configuration = ReadConfiguration(connection);
                }
            }
            catch (Exception exception)
            {
                return Failure(exception.Message);
            }

            if (record == null)
                return Failure("Không tìm thấy record vé tháng cần đẩy.");

            // An already published row returns success with its stored number and no new request,
            // so repeating the call does not issue a second invoice.
            if (record.Status == 1)
                return new MonthlyInvoicePublishResult
                {
                    Success = true,
                    InvoiceNumber = record.InvoiceNumber,
                    Message = "Hóa đơn này đã được phát hành."
                };

            // A missing or incomplete configuration is written onto the row with status 0, so the
            // reason can be seen in ticketlog as well as in the result.
            if (configuration == null || !configuration.IsValid)
            {
                var message = "Chưa có hoặc chưa điền đầy đủ cấu hình hóa đơn vé tháng có Location = VT trong bảng invoice.";
                UpdateResult(connectionString, invoiceKey, false, message, null);
                return Failure(message);
            }

            // Only rows with a company name are checked. Such a row needs a tax code of a format
            // IsValidCustomerTaxCode accepts; rows for individuals pass with an empty result.
            var customerValidationError = ValidateCustomerInformation(record.Company, record.TaxCode);
            if (!string.IsNullOrWhiteSpace(customerValidationError))
            {
                UpdateResult(connectionString, invoiceKey, false, customerValidationError, null);
                return Failure(customerValidationError);
            }

            try
            {
                // REST branch: the service call both publishes and verifies. Its outcome is
                // written to the row and passed back unchanged through FromApiResult.
                if (configuration.UseRestApi)
                {
                    string restXml = BuildRestInvoiceXml(record, configuration);
                    InvoiceApiResult restResult = await invoiceProcess.PublishAndVerifyAsync(
                        configuration.ApiUrl,
                        configuration.UserName,
                        configuration.Password,
                        configuration.TaxCode,
                        configuration.Serial,
                        restXml,
                        record.InvoiceKey);
                    UpdateResult(connectionString,
                                 invoiceKey,
                                 restResult.Success,
                                 restResult.Message,
                                 restResult.InvoiceNumber);
                    return FromApiResult(restResult);
                }

                var invoiceXml = BuildInvoiceXml(record, configuration);
                var soapEnvelope = BuildSoapEnvelope(invoiceXml, configuration);

                // A fresh HttpClient is made per call with a 45-second timeout. A timeout throws
                // and ends in the catch below.
                using (var client = new HttpClient())
                using (var content = new StringContent(soapEnvelope, Encoding.UTF8, "text/xml"))
                {
                    client.Timeout = TimeSpan.FromSeconds(45);
                    // The SOAPAction value keeps its surrounding double quotes as part of the
                    // header text, naming the ImportAndPublishInv operation.
                    content.Headers.Add("SOAPAction", "\"http://tempuri.org/ImportAndPublishInv\"");

                    var response = await client.PostAsync(configuration.ApiUrl, content);
                    var responseText = await response.Content.ReadAsStringAsync();
                    // For a non-success HTTP status the response body is read but not used. Only
                    // the code and reason phrase are stored and returned.
                    if (!response.IsSuccessStatusCode)
                    {
                        var httpError = "HTTP " + ((int)response.StatusCode) + " - " + response.ReasonPhrase;
                        UpdateResult(connectionString, invoiceKey, false, httpError, null);
                        return Failure(httpError);
                    }

                    string apiResult;
                    string parseError;
                    // A SOAP fault, a missing result element or unparseable XML ends here with the
                    // text TryReadSoapResult produced.
                    if (!TryReadSoapResult(responseText, out apiResult, out parseError))
                    {
                        UpdateResult(connectionString, invoiceKey, false, parseError, null);
                        return Failure(parseError);
                    }

                    // The service reports errors inside a normal response. Any occurrence of
                    // "ERR:", in any case and at any position, counts as failure, and the whole
                    // text becomes the error.
                    if (apiResult.IndexOf("ERR:", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        UpdateResult(connectionString, invoiceKey, false, apiResult, null);
                        return Failure(apiResult);
                    }

                    // The invoice number is taken from the last underscore-separated part of the
                    // result text, for example "abc_123" gives "123".
                    var invoiceNumber = ParseInvoiceNumber(apiResult);
                    // UpdateResult rethrows database errors only when writing a success. Such an
                    // error lands in the catch below, which marks the row with status 0 and the
                    // exception message and returns a failure.
                    UpdateResult(connectionString, invoiceKey, true, "Phát hành hóa đơn thành công.", invoiceNumber);
                    return new MonthlyInvoicePublishResult
                    {
                        Success = true,
                        InvoiceNumber = invoiceNumber,
                        Message = "Phát hành hóa đơn thành công" + (string.IsNullOrWhiteSpace(invoiceNumber) ? "." : ". Số hóa đơn: " + invoiceNumber)
                    };
                }
            }
            catch (Exception exception)
            {
                // Collects exceptions from building the payload, the HTTP or REST call, reading
                // the response and a failed success write. The row gets status 0 and the exception
                // message.
                UpdateResult(connectionString, invoiceKey, false, exception.Message, null);
                return Failure(exception.Message);
            }
        }

        /// <summary>
        /// Publishes several prepared rows as a single invoice for one company. The rows are
        /// grouped into at most three product lines: lost card, renewal and creation. The invoice
        /// is sent under a key derived from the set of row keys, and the outcome is recorded on
        /// every row in the set.
        /// </summary>
        internal static async Task<MonthlyInvoicePublishResult> PublishCombinedAsync(
            IEnumerable<string> invoiceKeys,
            MonthlyInvoiceCustomerInfo customerInformation)
        {
            // Keys are trimmed before the case-insensitive Distinct, so " K1" and "k1" count once.
            var keys = (invoiceKeys ?? Enumerable.Empty<string>())
                .Where(key => !string.IsNullOrWhiteSpace(key))
                .Select(key => key.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToArray();

            if (keys.Length == 0)
                return Failure("Chưa chọn record vé tháng để phát hành.");

            var connectionString = LogProcess.GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString))
                return Failure("Chưa có cấu hình kết nối cơ sở dữ liệu.");

            var records = new List<MonthlyTicketInvoiceRecord>();
            InvoiceConfiguration configuration;
            try
            {
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    EnsureInvoiceInformationColumns(connection);
                    foreach (var key in keys)
                    {
                        var record = ReadByKey(connection, key);
                        // Unknown keys, published rows and rows with a zero or unreadable amount
                        // are dropped without a message. A failure is returned only if none
                        // remain.
                        if (record != null && record.Status != 1 && record.Amount > 0)
                            records.Add(record);
                    }
                    configuration = ReadConfiguration(connection);
                }
            }
            catch (Exception exception)
            {
                return Failure(exception.Message);
            }

            if (records.Count == 0)
                return Failure("Không còn record vé tháng hợp lệ đang chờ đẩy.");
            // Later writes use the keys stored on the surviving rows, so rows that were filtered
            // out are never marked with this invoice's result.
            keys = records.Select(record => record.InvoiceKey).ToArray();

            if (configuration == null || !configuration.IsValid)
            {
                UpdateResults(connectionString, keys, false,
                              "Chưa có hoặc chưa điền đầy đủ cấu hình hóa đơn vé tháng có Location = VT trong bảng invoice.", null);
                return Failure("Chưa có hoặc chưa điền đầy đủ cấu hình hóa đơn vé tháng có Location = VT trong bảng invoice.");
            }

            // Without customer information, the buyer details come from the first surviving record
            // and the invoice is marked as a company invoice. Its arising date falls back to
            // today.
            var information = customerInformation ?? new MonthlyInvoiceCustomerInfo
            {
                BuyerName = records[0].CustomerName,
                CompanyName = records[0].Company,
                TaxCode = records[0].TaxCode,
                Address = records[0].Address,
                Email = records[0].Email,
                ArisingDate = records[0].ArisingDate == DateTime.MinValue
                    ? DateTime.Today
                    : records[0].ArisingDate.Date,
                IsCompanyInvoice = true
            };
            // A combined invoice must name a company. This early failure is returned without
            // writing anything to the rows.
            if (string.IsNullOrWhiteSpace(information.CompanyName))
                return Failure("Hóa đơn gộp bắt buộc phải có tên công ty.");

            var customerValidationError = ValidateCustomerInformation(
                information.CompanyName,
                information.TaxCode);
            if (!string.IsNullOrWhiteSpace(customerValidationError))
            {
                UpdateResults(connectionString, keys, false, customerValidationError, null);
                return Failure(customerValidationError);
            }

            // The same set of row keys gives the same combined key whatever their order, so
            // retrying an unchanged selection sends the same key again.
            var combinedKey = CreateCombinedInvoiceKey(records);

            try
            {
                // REST branch: results go through UpdateCombinedResults, which on success replaces
                // each row's key with the combined key.
                if (configuration.UseRestApi)
                {
                    var restXml = BuildCombinedRestInvoiceXml(records, information, configuration, combinedKey);
                    InvoiceApiResult restResult = await invoiceProcess.PublishAndVerifyAsync(
                        configuration.ApiUrl,
                        configuration.UserName,
                        configuration.Password,
                        configuration.TaxCode,
                        configuration.Serial,
                        restXml,
                        combinedKey);

                    // The success message counts the tickets and totals their amounts with N0,
                    // which groups digits in the current culture. The service's own message is
                    // appended.
                    if (restResult.Success)
                    {
                        var successMessage = "Phát hành hóa đơn gộp thành công (" + records.Count +
                                             " vé, tổng tiền " + records.Sum(record => record.Amount).ToString("N0") +
                                             " đồng). " + restResult.Message;
                        UpdateCombinedResults(connectionString, keys, combinedKey, true, successMessage, restResult.InvoiceNumber);
                        return new MonthlyInvoicePublishResult
                        {
                            Success = true,
                            InvoiceNumber = restResult.InvoiceNumber,
                            Message = successMessage
                        };
                    }

                    // On REST failure the rows keep their original keys through the status check
                    // in UpdateCombinedResults, so they can be retried singly or combined again.
                    UpdateCombinedResults(connectionString, keys, combinedKey, false, restResult.Message, restResult.InvoiceNumber);
                    return FromApiResult(restResult);
                }

                // SOAP branch: results go through UpdateResults, so even on success each row keeps
                // its own key and only status, message and invoice number change.
                var invoiceXml = BuildCombinedInvoiceXml(records, information, configuration, combinedKey);
                var soapEnvelope = BuildSoapEnvelope(invoiceXml, configuration);

                using (var client = new HttpClient())
                using (var content = new StringContent(soapEnvelope, Encoding.UTF8, "text/xml"))
                {
                    client.Timeout = TimeSpan.FromSeconds(45);
                    content.Headers.Add("SOAPAction", "\"http://tempuri.org/ImportAndPublishInv\"");

                    var response = await client.PostAsync(configuration.ApiUrl, content);
                    var responseText = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        var httpError = "HTTP " + ((int)response.StatusCode) + " - " + response.ReasonPhrase;
                        UpdateResults(connectionString, keys, false, httpError, null);
                        return Failure(httpError);
                    }

                    string apiResult;
                    string parseError;
                    if (!TryReadSoapResult(responseText, out apiResult, out parseError))
                    {
                        UpdateResults(connectionString, keys, false, parseError, null);
                        return Failure(parseError);
                    }

                    if (apiResult.IndexOf("ERR:", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        UpdateResults(connectionString, keys, false, apiResult, null);
                        return Failure(apiResult);
                    }

                    var invoiceNumber = ParseInvoiceNumber(apiResult);
                    var successMessage = "Phát hành hóa đơn gộp thành công (" + records.Count +
                                         " vé, tổng tiền " + records.Sum(record => record.Amount).ToString("N0") + " đồng).";
                    // The same number and message are written to every row in the set inside one
                    // transaction.
                    UpdateResults(connectionString, keys, true, successMessage, invoiceNumber);
                    return new MonthlyInvoicePublishResult
                    {
                        Success = true,
                        InvoiceNumber = invoiceNumber,
                        Message = successMessage + (string.IsNullOrWhiteSpace(invoiceNumber) ? string.Empty : " Số hóa đơn: " + invoiceNumber)
                    };
                }
            }
            catch (Exception exception)
            {
                // Any exception marks all rows in the set with status 0 and the exception message.
                UpdateResults(connectionString, keys, false, exception.Message, null);
                return Failure(exception.Message);
            }
        }

        /// <summary>
        /// Returns the newest row, by DateProcess, for this RowID and process type, or null when
        /// none exists. A blank CMND on the log row is replaced by the CMND of the TicketMonth row
        /// with the same RowID. A null status reads as 0.
        /// </summary>
        private static MonthlyTicketInvoiceRecord ReadLatestLog(SqlConnection connection,
                                                                int rowId,
                                                                string processType)
        {
            // The left join keeps log rows that have no TicketMonth row; their CMND is then only
            // what the log row holds.
            using (var command = new SqlCommand(@"
select top (1)
    logItem.RowID, logItem.ProcessType, logItem.ID, logItem.Digit,
    logItem.TenKH, logItem.Company,
    coalesce(nullif(ltrim(rtrim(logItem.CMND)), N''), monthItem.CMND) as CMND,
    logItem.Address, logItem.EMail, logItem.CarKind, logItem.DateStart,
    logItem.DateEnd, logItem.Amount, logItem.ikey,
    isnull(logItem.[status], 0) as InvoiceStatus,
    logItem.errorlog, logItem.Notax, logItem.Location, logItem.ProductName,
    logItem.ArisingDate
from dbo.ticketlog logItem
left join dbo.TicketMonth monthItem on monthItem.RowID = logItem.RowID
where logItem.RowID = @RowID and logItem.ProcessType = @ProcessType
order by logItem.DateProcess desc;", connection))
            {
                command.Parameters.Add("@RowID", SqlDbType.Int).Value = rowId;
                command.Parameters.Add("@ProcessType", SqlDbType.NVarChar, 150).Value =
                    processType ?? string.Empty;

                using (var reader = command.ExecuteReader())
                    return reader.Read() ? MapRecord(reader) : null;
            }
        }

        /// <summary>
        /// Same columns and tax-code fallback as ReadLatestLog, but matched by invoice key. When
        /// several rows share a key, as after a combined REST publish, the newest by DateProcess is
        /// returned.
        /// </summary>
        private static MonthlyTicketInvoiceRecord ReadByKey(SqlConnection connection,
                                                            string invoiceKey)
        {
            using (var command = new SqlCommand(@"
select top (1)
    logItem.RowID, logItem.ProcessType, logItem.ID, logItem.Digit,
    logItem.TenKH, logItem.Company,
    coalesce(nullif(ltrim(rtrim(logItem.CMND)), N''), monthItem.CMND) as CMND,
    logItem.Address, logItem.EMail, logItem.CarKind, logItem.DateStart,
    logItem.DateEnd, logItem.Amount, logItem.ikey,
    isnull(logItem.[status], 0) as InvoiceStatus,
    logItem.errorlog, logItem.Notax, logItem.Location, logItem.ProductName,
    logItem.ArisingDate
from dbo.ticketlog logItem
left join dbo.TicketMonth monthItem on monthItem.RowID = logItem.RowID
where logItem.ikey = @IKey
order by logItem.DateProcess desc;", connection))
            {
                command.Parameters.Add("@IKey", SqlDbType.NVarChar, 255).Value = invoiceKey;
                using (var reader = command.ExecuteReader())
                    return reader.Read() ? MapRecord(reader) : null;
            }
        }

        /// <summary>
        /// Maps one result row onto a record by column name. Every selected column must be present,
        /// because ReadString and ReadInt throw for an unknown name. Start and end dates stay as
        /// text, the amount is parsed from text (unreadable values become 0), and Notax becomes the
        /// invoice number.
        /// </summary>
        private static MonthlyTicketInvoiceRecord MapRecord(IDataRecord reader)
        {
            return new MonthlyTicketInvoiceRecord
            {
                RowId = ReadInt(reader, "RowID"),
                ProcessType = ReadString(reader, "ProcessType"),
                CardNumber = ReadString(reader, "ID"),
                PlateNumber = ReadString(reader, "Digit"),
                CustomerName = ReadString(reader, "TenKH"),
                Company = ReadString(reader, "Company"),
                TaxCode = ReadString(reader, "CMND"),
                Address = ReadString(reader, "Address"),
                Email = ReadString(reader, "EMail"),
                VehicleType = ReadString(reader, "CarKind"),
                DateStart = ReadString(reader, "DateStart"),
                DateEnd = ReadString(reader, "DateEnd"),
                Amount = ParseAmount(ReadString(reader, "Amount")),
                InvoiceKey = ReadString(reader, "ikey"),
                Status = ReadInt(reader, "InvoiceStatus"),
                ErrorLog = ReadString(reader, "errorlog"),
                InvoiceNumber = ReadString(reader, "Notax"),
                Location = ReadString(reader, "Location"),
                ProductName = ReadString(reader, "ProductName"),
                ArisingDate = ReadDateTime(reader, "ArisingDate")
            };
        }

        /// <summary>
        /// Returns DateTime.MinValue for a missing column, a NULL or an unparseable value; callers
        /// turn MinValue into today. The value is parsed from its string form with the current
        /// culture.
        /// </summary>
        private static DateTime ReadDateTime(IDataRecord reader, string column)
        {
            int ordinal;
            try { ordinal = reader.GetOrdinal(column); }
            catch (IndexOutOfRangeException) { return DateTime.MinValue; }
            if (reader.IsDBNull(ordinal)) return DateTime.MinValue;
            DateTime value;
            return DateTime.TryParse(Convert.ToString(reader.GetValue(ordinal)), out value) ? value : DateTime.MinValue;
        }

        /// <summary>
        /// Adds a nullable datetime ArisingDate column to TicketLog when it is absent. Each method
        /// that reads or writes ArisingDate calls this first on its connection. When the column is
        /// missing, the login needs permission to alter the table.
        /// </summary>
        private static void EnsureInvoiceInformationColumns(SqlConnection connection)
        {
            using (var command = new SqlCommand(@"
if col_length(N'dbo.TicketLog', N'ArisingDate') is null
    alter table dbo.TicketLog add ArisingDate datetime null;", connection))
            {
                command.CommandTimeout = 30;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Counts how many of the eight invoice columns exist on dbo.ticketlog and requires all
        /// eight. One missing column makes PrepareCandidates stop.
        /// </summary>
        private static bool HasInvoiceColumns(SqlConnection connection)
        {
            using (var command = new SqlCommand(@"
select count(*)
from sys.columns
where object_id = object_id(N'dbo.ticketlog')
  and name in (N'status',N'ikey',N'errorlog',N'timeprocess',
               N'Notax',N'TypeInv',N'Location',N'ProductName');", connection))
            {
                return Convert.ToInt32(command.ExecuteScalar()) == 8;
            }
        }

        /// <summary>
        /// Returns the stored location of the VT configuration row, trimmed, for example " vt "
        /// becomes "vt". Without such a row it returns "VT".
        /// </summary>
        private static string ReadLocation(SqlConnection connection)
        {
            using (var command = new SqlCommand(@"
select top (1) isnull(location,N'')
from dbo.invoice
where upper(ltrim(rtrim(isnull(location,N'')))) = @Location;", connection))
            {
                command.Parameters.Add("@Location", SqlDbType.NVarChar, 50).Value = MonthlyInvoiceLocation;
                var value = command.ExecuteScalar();
                return value == null || value == DBNull.Value
                    ? MonthlyInvoiceLocation
                    : value.ToString().Trim();
            }
        }

        /// <summary>
        /// Loads the seller settings from the VT row of dbo.invoice, or null when there is none.
        /// NULL text columns become empty strings and every text value is trimmed. A NULL Thuesuat
        /// becomes rate 0. The seller tax code is read from the urlDemo column.
        /// </summary>
        private static InvoiceConfiguration ReadConfiguration(SqlConnection connection)
        {
            using (var command = new SqlCommand(@"
select top (1)
    isnull([user],N'') as ApiUser,
    isnull([password],N'') as ApiPassword,
    isnull(CCuser,N'') as AccountName,
    isnull(CCpassword,N'') as AccountPassword,
    isnull([url],N'') as ApiUrl,
    isnull(location,N'') as LocationName,
    isnull(Serial,N'') as SerialNumber,
    isnull(Pattern,N'') as PatternCode,
    isnull(urlDemo,N'') as TaxCode,
    isnull(Thuesuat,0) as VatRate
from dbo.invoice
where upper(ltrim(rtrim(isnull(location,N'')))) = @InvoiceLocation;", connection))
            {
                command.Parameters.Add("@InvoiceLocation", SqlDbType.NVarChar, 50).Value = MonthlyInvoiceLocation;
                using (var reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                        return null;

                    return new InvoiceConfiguration
                    {
                        UserName = ReadString(reader, "ApiUser").Trim(),
                        Password = ReadString(reader, "ApiPassword").Trim(),
                        Account = ReadString(reader, "AccountName").Trim(),
                        AccountPassword = ReadString(reader, "AccountPassword").Trim(),
                        ApiUrl = ReadString(reader, "ApiUrl").Trim(),
                        Location = ReadString(reader, "LocationName").Trim(),
                        Serial = ReadString(reader, "SerialNumber").Trim(),
                        Pattern = ReadString(reader, "PatternCode").Trim(),
                        TaxCode = ReadString(reader, "TaxCode").Trim(),
                        VatRate = ReadInt(reader, "VatRate")
                    };
                }
            }
        }

        /// <summary>
        /// Builds the invoice XML that BuildSoapEnvelope places inside xmlInvData: Invoices, then
        /// Inv with the row key, then Invoice with buyer fields, one product line and totals.
        /// Values are set through InnerText, so XML special characters are escaped.
        /// </summary>
        private static string BuildInvoiceXml(MonthlyTicketInvoiceRecord record,
                                              InvoiceConfiguration configuration)
        {
            var document = new XmlDocument();
            var invoices = document.CreateElement("Invoices");
            document.AppendChild(invoices);

            var inv = document.CreateElement("Inv");
            invoices.AppendChild(inv);
            Append(document, inv, "key", record.InvoiceKey);

            var invoice = document.CreateElement("Invoice");
            inv.AppendChild(invoice);

            // A company name makes this a company invoice: Buyer stays empty and CusName carries
            // the company. Otherwise Buyer carries the customer name and CusName stays empty.
            var companyCustomer = !string.IsNullOrWhiteSpace(record.Company);
            var companyName = companyCustomer ? record.Company : string.Empty;
            var buyerName = companyCustomer ? string.Empty : record.CustomerName;

            Append(document, invoice, "CusCode", record.CardNumber);
            Append(document, invoice, "Buyer", buyerName);
            Append(document, invoice, "CusName", companyName);
            Append(document, invoice, "CusAddress", record.Address);
            Append(document, invoice, "CusPhone", string.Empty);
            // The tax code is sent only for company invoices and the citizen id only for
            // individuals. The citizen id is sent only when it has 9 or 12 digits; empty values
            // leave the element out.
            AppendOptional(document, invoice, "CusTaxCode", TaxCodeForPayload(record.TaxCode, companyCustomer));
            AppendOptional(document, invoice, "CusIdentification", CitizenIdForPayload(record.TaxCode, companyCustomer));
            Append(document, invoice, "PaymentMethod", "Thanh toán tiền mặt hoặc chuyển khoản");
            Append(document, invoice, "CusBankNo", string.Empty);
            Append(document, invoice, "CusBankName", string.Empty);

            var products = document.CreateElement("Products");
            invoice.AppendChild(products);
            var product = document.CreateElement("Product");
            products.AppendChild(product);

            // Amount is the stored gross formatted without decimals. Net and VAT come from the
            // rounded split, so they add up to the rounded gross.
            var amount = record.Amount.ToString("0", CultureInfo.InvariantCulture);
            var tax = SplitInclusiveTax(record.Amount, configuration.VatRate);
            Append(document, product, "Remark", string.Empty);
            Append(document, product, "Code",
                   BuildMonthlyTicketProductCode(record.ProcessType));
            Append(document, product, "ProdName",
                   ResolveProductName(record.ProductName, record.Company, record.ProcessType));
            Append(document, product, "ProdUnit", "Gói");
            Append(document, product, "ProdQuantity", "1");
            Append(document, product, "ProdPrice", FormatMoney(tax.NetAmount));
            Append(document, product, "Total", FormatMoney(tax.NetAmount));
            Append(document, product, "VATRate", configuration.VatRate.ToString(CultureInfo.InvariantCulture));
            Append(document, product, "VATAmount", FormatMoney(tax.VatAmount));
            Append(document, product, "Amount", amount);
            Append(document, product, "Discount", string.Empty);
            Append(document, product, "DiscountAmount", string.Empty);
            Append(document, product, "IsSum", "0");

            Append(document, invoice, "GrossValue", "0");
            Append(document, invoice, "GrossValue0", "0");
            Append(document, invoice, "GrossValue5", "0");
            Append(document, invoice, "VatAmount5", string.Empty);
            Append(document, invoice, "GrossValue8", "0");
            Append(document, invoice, "VatAmount8", string.Empty);
            Append(document, invoice, "GrossValue10", string.Empty);
            Append(document, invoice, "VatAmount10", string.Empty);
            Append(document, invoice, "GrossValueOther", "0");
            Append(document, invoice, "VatAmountOther", string.Empty);
            Append(document, invoice, "Total", FormatMoney(tax.NetAmount));
            Append(document, invoice, "VATRate", configuration.VatRate.ToString(CultureInfo.InvariantCulture));
            Append(document, invoice, "VATAmount", FormatMoney(tax.VatAmount));
            Append(document, invoice, "Amount", amount);
            // The amount in words is produced by MoneyToText from the rounded gross of the split.
            Append(document, invoice, "AmountInWords", MoneyToText.NumberToText((double)tax.GrossAmount, true));
            Append(document, invoice, "Extra", record.PlateNumber);
            Append(document, invoice, "Extra1", record.CardNumber);
            // Carries the start and end of the ticket period as stored text, joined by " - ".
            Append(document, invoice, "Extra2", record.DateStart + " - " + record.DateEnd);

            // Extra3 through Extra10 are sent as empty elements.
            for (var extra = 3; extra <= 10; extra++)
                Append(document, invoice, "Extra" + extra, string.Empty);

            Append(document, invoice, "PaymentStatus", "0");
            Append(document, invoice, "EmailDeliver", record.Email);

            return document.OuterXml;
        }

        /// <summary>
        /// Builds the SOAP invoice XML for a combined invoice. records must hold at least one item,
        /// and information.CompanyName must be non-null, since both are used without checks.
        /// PublishCombinedAsync checks these first.
        /// </summary>
        private static string BuildCombinedInvoiceXml(IList<MonthlyTicketInvoiceRecord> records,
                                                      MonthlyInvoiceCustomerInfo information,
                                                      InvoiceConfiguration configuration,
                                                      string combinedKey)
        {
            var document = new XmlDocument();
            var invoices = document.CreateElement("Invoices");
            document.AppendChild(invoices);

            var inv = document.CreateElement("Inv");
            invoices.AppendChild(inv);
            Append(document, inv, "key", combinedKey);

            var invoice = document.CreateElement("Invoice");
            inv.AppendChild(invoice);

            var first = records[0];
            // The gross total is the sum of the stored amounts without rounding. It feeds Amount
            // and the amount in words.
            var totalAmount = records.Sum(record => record.Amount);
            var companyName = information.CompanyName.Trim();
            var buyerName = string.Empty;

            // The buyer code is the buyer's tax code, or the first record's card number when the
            // tax code is blank.
            Append(document, invoice, "CusCode", FirstNotEmpty(information.TaxCode, first.CardNumber));
            Append(document, invoice, "Buyer", buyerName);
            Append(document, invoice, "CusName", companyName);
            Append(document, invoice, "CusAddress", information.Address);
            Append(document, invoice, "CusPhone", string.Empty);
            AppendOptional(document, invoice, "CusTaxCode", TaxCodeForPayload(information.TaxCode, true));
            Append(document, invoice, "PaymentMethod", "Thanh toán tiền mặt hoặc chuyển khoản");
            Append(document, invoice, "CusBankNo", string.Empty);
            Append(document, invoice, "CusBankName", string.Empty);

            var products = document.CreateElement("Products");
            invoice.AppendChild(products);
            var position = 0;
            // Net and VAT totals are sums of per-group splits, which can differ from splitting the
            // whole total once. Example at 10%: two groups of 5 each give net 5 and VAT 0,
            // totalling net 10 and VAT 0. Splitting 10 at once would give net 9 and VAT 1.
            var totalTax = new TaxBreakdown { GrossAmount = totalAmount };
            // GroupBy yields groups in the order their kind first appears in records, so line
            // positions follow that order.
            foreach (var group in records.GroupBy(record => GetMonthlyTicketProductGroup(record.ProcessType)))
            {
                var firstInGroup = group.First();
                var groupCount = group.Count();
                var groupAmount = group.Sum(record => record.Amount);
                var groupTax = SplitInclusiveTax(groupAmount, configuration.VatRate);
                totalTax.NetAmount += groupTax.NetAmount;
                totalTax.VatAmount += groupTax.VatAmount;

                var product = document.CreateElement("Product");
                products.AppendChild(product);
                Append(document, product, "Remark", string.Empty);
                Append(document, product, "Code",
                       BuildMonthlyTicketProductCode(firstInGroup.ProcessType) + "-" + ++position);
                Append(document, product, "ProdName",
                       ResolveProductName(firstInGroup.ProductName, companyName, firstInGroup.ProcessType));
                Append(document, product, "ProdUnit", "Gói");
                Append(document, product, "ProdQuantity",
                       groupCount.ToString(CultureInfo.InvariantCulture));
                // Unit price is the group's net divided by its ticket count. Three renewals
                // totalling 330000 at 10% give net 300000 and unit price 100000; an uneven
                // division shows up to two decimals.
                Append(document, product, "ProdPrice",
                       FormatMoney(groupTax.NetAmount / groupCount));
                Append(document, product, "Total", FormatMoney(groupTax.NetAmount));
                Append(document, product, "VATRate",
                       configuration.VatRate.ToString(CultureInfo.InvariantCulture));
                Append(document, product, "VATAmount", FormatMoney(groupTax.VatAmount));
                Append(document, product, "Amount",
                       groupAmount.ToString("0", CultureInfo.InvariantCulture));
                Append(document, product, "Discount", string.Empty);
                Append(document, product, "DiscountAmount", string.Empty);
                Append(document, product, "IsSum", "0");
            }

            var amount = totalAmount.ToString("0", CultureInfo.InvariantCulture);
            Append(document, invoice, "GrossValue", "0");
            Append(document, invoice, "GrossValue0", "0");
            Append(document, invoice, "GrossValue5", "0");
            Append(document, invoice, "VatAmount5", string.Empty);
            Append(document, invoice, "GrossValue8", "0");
            Append(document, invoice, "VatAmount8", string.Empty);
            Append(document, invoice, "GrossValue10", string.Empty);
            Append(document, invoice, "VatAmount10", string.Empty);
            Append(document, invoice, "GrossValueOther", "0");
            Append(document, invoice, "VatAmountOther", string.Empty);
            Append(document, invoice, "Total", FormatMoney(totalTax.NetAmount));
            Append(document, invoice, "VATRate", configuration.VatRate.ToString(CultureInfo.InvariantCulture));
            Append(document, invoice, "VATAmount", FormatMoney(totalTax.VatAmount));
            Append(document, invoice, "Amount", amount);
            Append(document, invoice, "AmountInWords", MoneyToText.NumberToText((double)totalAmount, true));
            // Extra states how many tickets the invoice covers.
            Append(document, invoice, "Extra", "Hóa đơn gộp " + records.Count + " vé tháng");
            // Extra1 and Extra2 list up to the first 20 non-blank card numbers and plate numbers,
            // separated by commas.
            Append(document, invoice, "Extra1", string.Join(", ", records.Select(record => record.CardNumber).Where(value => !string.IsNullOrWhiteSpace(value)).Take(20)));
            Append(document, invoice, "Extra2", string.Join(", ", records.Select(record => record.PlateNumber).Where(value => !string.IsNullOrWhiteSpace(value)).Take(20)));
            for (var extra = 3; extra <= 10; extra++)
                Append(document, invoice, "Extra" + extra, string.Empty);
            Append(document, invoice, "PaymentStatus", "0");
            Append(document, invoice, "EmailDeliver", information.Email);

            return document.OuterXml;
        }

        /// <summary>
        /// Builds the single-row invoice XML for the REST service. Text fields go in CDATA
        /// sections, and Ikey and Fkey both carry the row key. The Extra field holds a small JSON
        /// object with plate, card number and period.
        /// </summary>
        private static string BuildRestInvoiceXml(MonthlyTicketInvoiceRecord record,
                                                  InvoiceConfiguration configuration)
        {
            XmlElement invoice;
            var document = CreateRestInvoiceDocument(out invoice);
            var companyCustomer = !string.IsNullOrWhiteSpace(record.Company);
            var buyerName = companyCustomer ? string.Empty : record.CustomerName;
            var companyName = companyCustomer ? record.Company : string.Empty;

            Append(document, invoice, "Ikey", record.InvoiceKey);
            // A blank card number is replaced by the fixed code "VL".
            Append(document, invoice, "CusCode", FirstNotEmpty(record.CardNumber, "VL"));
            AppendCData(document, invoice, "Buyer", buyerName);
            AppendCData(document, invoice, "CusName", companyName);
            AppendCData(document, invoice, "CusAddress", record.Address);
            AppendCData(document, invoice, "Email", record.Email);
            AppendCData(document, invoice, "EmailCC", string.Empty);
            AppendCData(document, invoice, "CusBankName", string.Empty);
            AppendCData(document, invoice, "CusBankNo", string.Empty);
            AppendOptionalCData(document, invoice, "CusTaxCode", TaxCodeForPayload(record.TaxCode, companyCustomer));
            AppendOptionalCData(document, invoice, "CusIdentification", CitizenIdForPayload(record.TaxCode, companyCustomer));
            Append(document, invoice, "PaymentMethod", "Tiền mặt/Chuyển khoản");
            Append(document, invoice, "ExchangeRate", "0");

            var products = document.CreateElement("Products");
            invoice.AppendChild(products);
            // One product line with quantity 1 at position 1. The returned split supplies the
            // invoice totals.
            var tax = AppendRestProduct(document, products,
                                        record.ProductName,
                                        record.Company,
                                        record.ProcessType,
                                        1,
                                        record.Amount,
                                        configuration.VatRate, 1);
            // The JSON is built by string concatenation. Each value goes through EscapeJson so
            // quotes, backslashes and line breaks do not break its syntax.
            AppendRestTotals(document, invoice, record.InvoiceKey, tax,
                             configuration.VatRate,
                             "{\"CarNo\":\"" + EscapeJson(record.PlateNumber) + "\",\"CardNo\":\"" +
                             EscapeJson(record.CardNumber) + "\",\"DateStart\":\"" +
                             EscapeJson(record.DateStart) + "\",\"DateEnd\":\"" +
                             EscapeJson(record.DateEnd) + "\"}", record.ArisingDate);

            return document.OuterXml;
        }

        /// <summary>
        /// Builds the combined REST invoice XML: one product line per ticket kind, totals summed
        /// from those lines, and a JSON Extra with the ticket count and company.
        /// information.CompanyName must be non-null.
        /// </summary>
        private static string BuildCombinedRestInvoiceXml(IList<MonthlyTicketInvoiceRecord> records,
                                                          MonthlyInvoiceCustomerInfo information,
                                                          InvoiceConfiguration configuration,
                                                          string combinedKey)
        {
            XmlElement invoice;
            var document = CreateRestInvoiceDocument(out invoice);
            var totalAmount = records.Sum(record => record.Amount);
            var companyName = information.CompanyName.Trim();
            var buyerName = string.Empty;

            Append(document, invoice, "Ikey", combinedKey);
            // The buyer code is the buyer's tax code, or the company name when the tax code is
            // blank.
            Append(document, invoice, "CusCode", FirstNotEmpty(information.TaxCode, companyName));
            AppendCData(document, invoice, "Buyer", buyerName);
            AppendCData(document, invoice, "CusName", companyName);
            AppendCData(document, invoice, "CusAddress", information.Address);
            AppendCData(document, invoice, "Email", information.Email);
            AppendCData(document, invoice, "EmailCC", string.Empty);
            AppendCData(document, invoice, "CusBankName", string.Empty);
            AppendCData(document, invoice, "CusBankNo", string.Empty);
            AppendOptionalCData(document, invoice, "CusTaxCode", TaxCodeForPayload(information.TaxCode, true));
            Append(document, invoice, "PaymentMethod", "Tiền mặt/Chuyển khoản");
            Append(document, invoice, "ExchangeRate", "0");

            var products = document.CreateElement("Products");
            invoice.AppendChild(products);
            var position = 0;
            var totalTax = new TaxBreakdown { GrossAmount = totalAmount };
            // Each group's split is added into the totals, so invoice net and VAT equal the sums
            // of the line values. The gross total stays the unrounded sum of stored amounts.
            foreach (var group in records.GroupBy(record => GetMonthlyTicketProductGroup(record.ProcessType)))
            {
                var firstInGroup = group.First();
                var tax = AppendRestProduct(document, products,
                                            firstInGroup.ProductName,
                                            companyName,
                                            firstInGroup.ProcessType,
                                            group.Count(),
                                            group.Sum(record => record.Amount),
                                            configuration.VatRate, ++position);
                totalTax.NetAmount += tax.NetAmount;
                totalTax.VatAmount += tax.VatAmount;
            }

            // A MinValue arising date in the customer information becomes today inside
            // AppendRestTotals.
            AppendRestTotals(document, invoice, combinedKey, totalTax,
                             configuration.VatRate,
                             "{\"TicketCount\":" + records.Count + ",\"Company\":\"" +
                             EscapeJson(companyName) + "\"}", information.ArisingDate);
            return document.OuterXml;
        }

        /// <summary>
        /// Creates the Invoices, Inv and Invoice skeleton and returns the innermost Invoice element
        /// through the out parameter for the caller to fill.
        /// </summary>
        private static XmlDocument CreateRestInvoiceDocument(out XmlElement invoice)
        {
            var document = new XmlDocument();
            var invoices = document.CreateElement("Invoices");
            document.AppendChild(invoices);
            var inv = document.CreateElement("Inv");
            invoices.AppendChild(inv);
            invoice = document.CreateElement("Invoice");
            inv.AppendChild(invoice);
            return document;
        }

        /// <summary>
        /// Appends one REST product line for a ticket kind and returns its tax split for the caller
        /// to add into the invoice totals. grossAmount is VAT-inclusive and covers every ticket on
        /// the line.
        /// </summary>
        private static TaxBreakdown AppendRestProduct(XmlDocument document,
                                                      XmlElement products,
                                                      string productName,
                                                      string companyName,
                                                      string processType,
                                                      int quantity,
                                                      decimal grossAmount,
                                                      int vatRate,
                                                      int position)
        {
            var tax = SplitInclusiveTax(grossAmount, vatRate);
            // A quantity of 0 or less would divide by zero, so the whole net is used as the unit
            // price instead.
            var unitPrice = quantity > 0 ? tax.NetAmount / quantity : tax.NetAmount;
            var product = document.CreateElement("Product");
            products.AppendChild(product);
            // The REST code is the upper-case form of the product code, for example
            // "VETHANG-GIAHAN".
            AppendCData(document, product, "Code", BuildMonthlyTicketProductCode(processType).ToUpperInvariant());
            AppendCData(document, product, "ProdName", ResolveProductName(productName, companyName, processType));
            Append(document, product, "ProdUnit", "Gói");
            Append(document, product, "ProdQuantity", quantity.ToString(CultureInfo.InvariantCulture));
            Append(document, product, "ProdPrice", FormatMoney(unitPrice));
            Append(document, product, "Discount", "0");
            Append(document, product, "DiscountAmount", "0");
            Append(document, product, "Total", FormatMoney(tax.NetAmount));
            Append(document, product, "VATAmount", FormatMoney(tax.VatAmount));
            Append(document, product, "Amount", FormatMoney(tax.GrossAmount));
            // The line's position is sent as JSON in Extra, for example {"Pos":2}.
            AppendCData(document, product, "Extra", "{\"Pos\":" + position + "}");
            Append(document, product, "VATRate", NormalizeVatRate(vatRate));
            Append(document, product, "Feature", "1");
            return tax;
        }

        /// <summary>
        /// Appends the invoice-level REST fields: Fkey repeats the invoice key, totals come from
        /// the given split, and the extra text is placed in a CDATA section as given.
        /// </summary>
        private static void AppendRestTotals(XmlDocument document,
                                             XmlElement invoice,
                                             string key,
                                             TaxBreakdown tax,
                                             int vatRate,
                                             string extra,
                                             DateTime arisingDate)
        {
            Append(document, invoice, "Fkey", key);
            // ToString without a culture uses the current culture, so the "/" in the pattern
            // becomes that culture's date separator.
            Append(document, invoice, "ArisingDate",
                   (arisingDate == DateTime.MinValue ? DateTime.Today : arisingDate.Date).ToString("dd/MM/yyyy"));
            Append(document, invoice, "Total", FormatMoney(tax.NetAmount));
            Append(document, invoice, "VATRate", NormalizeVatRate(vatRate));
            Append(document, invoice, "VATAmount", FormatMoney(tax.VatAmount));
            Append(document, invoice, "Discount", "0");
            Append(document, invoice, "DiscountAmount", "0");
            Append(document, invoice, "Amount", FormatMoney(tax.GrossAmount));
            Append(document, invoice, "AmountInWords",
                   MoneyToText.NumberToText((double)tax.GrossAmount, true));
            AppendCData(document, invoice, "Extra", extra);
        }

        /// <summary>
        /// Used only for REST payloads: a rate of 0 or less is sent as "-1" and any positive rate
        /// as its digits, for example 8 gives "8". The SOAP payloads send the rate as it is.
        /// </summary>
        private static string NormalizeVatRate(int vatRate)
        {
            return vatRate <= 0
                ? "-1"
                : vatRate.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Splits a VAT-inclusive amount into net and VAT in whole currency units. Example: 55000
        /// at 8% gives net round(5500000 / 108) = round(50925.93) = 50926 and VAT 55000 - 50926 =
        /// 4074.
        /// </summary>
        private static TaxBreakdown SplitInclusiveTax(decimal grossAmount, int vatRate)
        {
            // The gross is rounded first, with halves going away from zero, so 99999.5 becomes
            // 100000 before the split.
            var total = Math.Round(grossAmount, 0, MidpointRounding.AwayFromZero);
            var net = total;
            if (vatRate > 0)
            {
                // VAT is taken as gross minus net, not computed on its own, so net plus VAT always
                // equals the rounded gross.
                net = Math.Round(total * 100m / (100m + vatRate), 0, MidpointRounding.AwayFromZero);
            }
            return new TaxBreakdown
            {
                GrossAmount = total,
                NetAmount = net,
                VatAmount = total - net
            };
        }

        /// <summary>
        /// Product name used when a row has none stored. The lost-card check comes first, so a
        /// process type matching both lost card and renewal is named as lost card, and that name
        /// never carries the company. Other names get the trimmed company name appended when one is
        /// given.
        /// </summary>
        private static string BuildMonthlyTicketProductName(string companyName, string processType)
        {
            if (IsLostCardProcess(processType))
                return "Phí cấp lại thẻ xe tháng";

            var baseName = IsMonthlyTicketRenewal(processType)
                ? "Phí gia hạn vé tháng"
                : "Phí tạo mới vé tháng";
            return string.IsNullOrWhiteSpace(companyName)
                ? baseName
                : baseName + " " + companyName.Trim();
        }

        /// <summary>
        /// A stored product name, trimmed, takes precedence over the generated one.
        /// </summary>
        private static string ResolveProductName(string productName,
                                                 string companyName,
                                                 string processType)
        {
            return string.IsNullOrWhiteSpace(productName)
                ? BuildMonthlyTicketProductName(companyName, processType)
                : productName.Trim();
        }

        /// <summary>
        /// Product code by ticket kind, with the same precedence as the product name: lost card,
        /// then renewal, then creation for anything else, including null.
        /// </summary>
        private static string BuildMonthlyTicketProductCode(string processType)
        {
            if (IsLostCardProcess(processType))
                return "vethang-caplaithe";

            return IsMonthlyTicketRenewal(processType)
                ? "vethang-giahan"
                : "vethang-taomoi";
        }

        /// <summary>
        /// Grouping key for combined invoices. It yields one of three fixed values, so a combined
        /// invoice has at most three product lines.
        /// </summary>
        private static string GetMonthlyTicketProductGroup(string processType)
        {
            if (IsLostCardProcess(processType))
                return "LOST-CARD";
            return IsMonthlyTicketRenewal(processType) ? "RENEWAL" : "CREATION";
        }

        /// <summary>
        /// A case-insensitive substring test on the process type for either phrase. A null process
        /// type counts as no match.
        /// </summary>
        internal static bool IsLostCardProcess(string processType)
        {
            var value = processType ?? string.Empty;
            return value.IndexOf("mất thẻ", StringComparison.OrdinalIgnoreCase) >= 0
                || value.IndexOf("đổi mã thẻ", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// A case-insensitive substring test for "gia hạn"; a null process type counts as no match.
        /// </summary>
        private static bool IsMonthlyTicketRenewal(string processType)
        {
            return (processType ?? string.Empty).IndexOf("gia hạn", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Invariant format with at most two decimals and no grouping, for example 33333.333 gives
        /// "33333.33" and 100000 gives "100000".
        /// </summary>
        private static string FormatMoney(decimal amount)
        {
            return amount.ToString("0.##", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Doubles backslashes and escapes double quotes, and replaces carriage returns and line
        /// feeds with spaces, so the value can sit inside a quoted JSON string. A null value
        /// becomes an empty string.
        /// </summary>
        private static string EscapeJson(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\")
                .Replace("\"", "\\\"")
                .Replace("\r", " ")
                .Replace("\n", " ");
        }

        /// <summary>
        /// Wraps the invoice XML and the account and user credentials in an ImportAndPublishInv
        /// SOAP 1.1 body. Each value is placed in a CDATA section, so its characters are sent
        /// without XML escaping. The convert flag is sent as 0.
        /// </summary>
        private static string BuildSoapEnvelope(string invoiceXml, InvoiceConfiguration configuration)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
                "xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" " +
                "xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
                "<soap:Body><ImportAndPublishInv xmlns=\"http://tempuri.org/\">" +
                "<Account><![CDATA[" + configuration.Account + "]]></Account>" +
                "<ACpass><![CDATA[" + configuration.AccountPassword + "]]></ACpass>" +
                "<xmlInvData><![CDATA[" + invoiceXml + "]]></xmlInvData>" +
                "<username><![CDATA[" + configuration.UserName + "]]></username>" +
                "<password><![CDATA[" + configuration.Password + "]]></password>" +
                "<pattern><![CDATA[" + configuration.Pattern + "]]></pattern>" +
                "<serial><![CDATA[" + configuration.Serial + "]]></serial>" +
                "<convert>0</convert></ImportAndPublishInv>" +
                "</soap:Body></soap:Envelope>";
        }

        /// <summary>
        /// Reads the service reply and returns true with the trimmed result text, or false with an
        /// error text. Elements are matched by local name, case-insensitively, anywhere in the
        /// document, so any namespace prefix is accepted. A fault is checked before the result
        /// element.
        /// </summary>
        private static bool TryReadSoapResult(string response, out string result, out string error)
        {
            result = null;
            error = null;
            try
            {
                var document = XDocument.Parse(response);
                var fault = document.Descendants()
                    .FirstOrDefault(element => element.Name.LocalName.Equals(
                        "faultstring", StringComparison.OrdinalIgnoreCase));
                if (fault != null)
                {
                    error = "SOAP: " + fault.Value;
                    return false;
                }

                var value = document.Descendants()
                    .FirstOrDefault(element => element.Name.LocalName.Equals(
                        "ImportAndPublishInvResult", StringComparison.OrdinalIgnoreCase));
                if (value == null)
                {
                    error = "Phản hồi không có ImportAndPublishInvResult.";
                    return false;
                }

                result = value.Value.Trim();
                return true;
            }
            catch (Exception exception)
            {
                // Malformed XML or an empty response ends here, and the parser's message is kept
                // in the error text.
                error = "Không đọc được phản hồi hóa đơn: " + exception.Message;
                return false;
            }
        }

        /// <summary>
        /// Writes one publish outcome to every row with this key. Status becomes 1 on success and 0
        /// otherwise, timeprocess becomes the server time, and the message is cut to 1000
        /// characters. A blank invoice number writes NULL, which clears any number stored before.
        /// </summary>
        private static void UpdateResult(string connectionString,
                                         string invoiceKey,
                                         bool success,
                                         string message,
                                         string invoiceNumber)
        {
            try
            {
                using (var connection = new SqlConnection(connectionString))
                using (var command = new SqlCommand(@"
update dbo.ticketlog
set [status] = @Status,
    errorlog = @ErrorLog,
    timeprocess = getdate(),
    Notax = @InvoiceNumber
where ikey = @IKey;", connection))
                {
                    command.Parameters.Add("@Status", SqlDbType.Int).Value = success ? 1 : 0;
                    command.Parameters.Add("@ErrorLog", SqlDbType.NVarChar, 1000).Value = Limit(message, 1000);
                    command.Parameters.Add("@InvoiceNumber", SqlDbType.NVarChar, 50).Value =
                        string.IsNullOrWhiteSpace(invoiceNumber) ? (object)DBNull.Value : invoiceNumber;
                    command.Parameters.Add("@IKey", SqlDbType.NVarChar, 255).Value = invoiceKey;
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch
            {
                // Failures while recording an error are swallowed so the original error is what
                // the caller sees. Failures while recording a success are rethrown.
                if (success)
                    throw;
            }
        }

        /// <summary>
        /// Writes the same outcome to the rows of several keys inside one transaction. Either every
        /// key is updated or, when an exception disposes the uncommitted transaction, none are.
        /// Keys are trimmed and deduplicated case-insensitively first; an empty list does nothing.
        /// </summary>
        private static void UpdateResults(string connectionString,
                                          IEnumerable<string> invoiceKeys,
                                          bool success,
                                          string message,
                                          string invoiceNumber)
        {
            var keys = (invoiceKeys ?? Enumerable.Empty<string>())
                .Where(key => !string.IsNullOrWhiteSpace(key))
                .Select(key => key.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToArray();
            if (keys.Length == 0)
                return;

            try
            {
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    using (var transaction = connection.BeginTransaction())
                    using (var command = new SqlCommand(@"
update dbo.ticketlog
set [status] = @Status,
    errorlog = @ErrorLog,
    timeprocess = getdate(),
    Notax = @InvoiceNumber
where ikey = @IKey;", connection, transaction))
                    {
                        command.Parameters.Add("@Status", SqlDbType.Int).Value = success ? 1 : 0;
                        command.Parameters.Add("@ErrorLog", SqlDbType.NVarChar, 1000).Value = Limit(message, 1000);
                        command.Parameters.Add("@InvoiceNumber", SqlDbType.NVarChar, 50).Value =
                            string.IsNullOrWhiteSpace(invoiceNumber) ? (object)DBNull.Value : invoiceNumber;
                        // One command is reused for every key and only this parameter changes
                        // between executions.
                        var keyPara = command.Parameters.Add("@IKey", SqlDbType.NVarChar, 255);
                        foreach (var key in keys)
                        {
                            keyPara.Value = key;
                            command.ExecuteNonQuery();
                        }
                        // Commit only after every key has been updated. An earlier exception
                        // leaves the transaction uncommitted, and disposing it rolls the updates
                        // back.
                        transaction.Commit();
                    }
                }
            }
            catch
            {
                // As in UpdateResult, only a failed success write reaches the caller.
                if (success)
                    throw;
            }
        }

        /// <summary>
        /// Like UpdateResults, but on success it also replaces each row's key with publishedKey, so
        /// all rows of a combined invoice then share that key. On failure the case expression keeps
        /// each row's original key.
        /// </summary>
        private static void UpdateCombinedResults(string connectionString,
                                                  IEnumerable<string> invoiceKeys,
                                                  string publishedKey,
                                                  bool success,
                                                  string message,
                                                  string invoiceNumber)
        {
            var keys = (invoiceKeys ?? Enumerable.Empty<string>())
                .Where(key => !string.IsNullOrWhiteSpace(key))
                .Select(key => key.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToArray();
            if (keys.Length == 0)
                return;

            try
            {
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    using (var transaction = connection.BeginTransaction())
                    using (var command = new SqlCommand(@"
update dbo.ticketlog
set [status] = @Status,
    ikey = case when @Status = 1 then @PublishedIKey else ikey end,
    errorlog = @ErrorLog,
    timeprocess = getdate(),
    Notax = @InvoiceNumber
where ikey = @OriginalIKey;", connection, transaction))
                    {
                        command.Parameters.Add("@Status", SqlDbType.Int).Value = success ? 1 : 0;
                        command.Parameters.Add("@PublishedIKey", SqlDbType.NVarChar, 255).Value = publishedKey;
                        command.Parameters.Add("@ErrorLog", SqlDbType.NVarChar, 1000).Value = Limit(message, 1000);
                        command.Parameters.Add("@InvoiceNumber", SqlDbType.NVarChar, 50).Value =
                            string.IsNullOrWhiteSpace(invoiceNumber) ? (object)DBNull.Value : invoiceNumber;
                        var keyPara = command.Parameters.Add("@OriginalIKey", SqlDbType.NVarChar, 255);
                        foreach (var key in keys)
                        {
                            keyPara.Value = key;
                            command.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                }
            }
            catch
            {
                if (success)
                    throw;
            }
        }

        /// <summary>
        /// Adds a child element whose text is escaped by InnerText. A null value gives an empty
        /// element.
        /// </summary>
        private static void Append(XmlDocument document, XmlElement parent, string name, string value)
        {
            var element = document.CreateElement(name);
            element.InnerText = value ?? string.Empty;
            parent.AppendChild(element);
        }

        /// <summary>
        /// Leaves the element out entirely for a null or whitespace value, instead of sending it
        /// empty.
        /// </summary>
        private static void AppendOptional(XmlDocument document, XmlElement parent, string name, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return;
            Append(document, parent, name, value);
        }

        /// <summary>
        /// Adds a child element holding a CDATA section. A null value gives an empty section.
        /// </summary>
        private static void AppendCData(XmlDocument document, XmlElement parent, string name, string value)
        {
            var element = document.CreateElement(name);
            element.AppendChild(document.CreateCDataSection(value ?? string.Empty));
            parent.AppendChild(element);
        }

        /// <summary>
        /// Leaves the element out for a null or whitespace value.
        /// </summary>
        private static void AppendOptionalCData(XmlDocument document, XmlElement parent, string name, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return;
            AppendCData(document, parent, name, value);
        }

        /// <summary>
        /// Removes all whitespace and dots, for example " 0101 234.567 " becomes "0101234567".
        /// Dashes are kept, and null becomes an empty string.
        /// </summary>
        internal static string NormalizeCustomerTaxCode(string value)
        {
            return new string((value ?? string.Empty).Trim()
                .Where(character => !char.IsWhiteSpace(character) && character != '.')
                .ToArray());
        }

        /// <summary>
        /// Accepts 10, 12 or 13 digits, or 10 digits, a dash and three digits. For example
        /// "0101234567" and "0101234567-001" pass, "0101234567001" passes, and "12345" fails. The
        /// value is normalized first, so spaces and dots do not matter.
        /// </summary>
        internal static bool IsValidCustomerTaxCode(string value)
        {
            var code = NormalizeCustomerTaxCode(value);
            return ((code.Length == 10 || code.Length == 12 || code.Length == 13) && code.All(char.IsDigit)) ||
                   (code.Length == 14 && code[10] == '-' &&
                    code.Take(10).All(char.IsDigit) &&
                    code.Skip(11).All(char.IsDigit));
        }

        /// <summary>
        /// Accepts 9 or 12 digits after normalization.
        /// </summary>
        internal static bool IsValidCitizenId(string value)
        {
            var code = NormalizeCustomerTaxCode(value);
            return (code.Length == 9 || code.Length == 12) && code.All(char.IsDigit);
        }

        /// <summary>
        /// Company invoices get the normalized tax code without a format check here; the publish
        /// paths validate it beforehand. Individuals get an empty string, which drops the element.
        /// </summary>
        private static string TaxCodeForPayload(string value, bool isCompanyInvoice)
        {
            if (!isCompanyInvoice)
                return string.Empty;
            var code = NormalizeCustomerTaxCode(value);
            return code;
        }

        /// <summary>
        /// Individuals get their normalized id only when it has 9 or 12 digits; anything else, and
        /// any company invoice, gives an empty string.
        /// </summary>
        private static string CitizenIdForPayload(string value, bool isCompanyInvoice)
        {
            if (isCompanyInvoice)
                return string.Empty;
            var code = NormalizeCustomerTaxCode(value);
            return IsValidCitizenId(code) ? code : string.Empty;
        }

        /// <summary>
        /// Returns an empty string when the data may be published and an error message otherwise. A
        /// blank company name means a private buyer and passes without checks. A company needs a
        /// non-empty tax code that IsValidCustomerTaxCode accepts.
        /// </summary>
        private static string ValidateCustomerInformation(string companyName, string taxCode)
        {
            if (string.IsNullOrWhiteSpace(companyName))
                return string.Empty;

            var normalized = NormalizeCustomerTaxCode(taxCode);
            if (string.IsNullOrWhiteSpace(normalized))
                return "Hóa đơn công ty bắt buộc phải có mã số thuế.";
            return IsValidCustomerTaxCode(normalized)
                ? string.Empty
                : "Mã số thuế công ty không đúng định dạng. Vui lòng nhập MST 10, 12 hoặc 13 số.";
        }

        /// <summary>
        /// Returns 0 for null or non-numeric text; callers treat 0 as no row.
        /// </summary>
        private static int ParseRowId(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : 0;
        }

        /// <summary>
        /// Drops commas and parses with the invariant culture, so "1,200,000" gives 1200000 and "
        /// 150000.5 " gives 150000.5. Null, empty or unreadable text gives 0, which callers treat
        /// as nothing to invoice.
        /// </summary>
        private static decimal ParseAmount(string value)
        {
            decimal result;
            var normalized = (value ?? string.Empty).Trim().Replace(",", string.Empty);
            return decimal.TryParse(normalized, NumberStyles.Number, CultureInfo.InvariantCulture, out result)
                ? result
                : 0m;
        }

        /// <summary>
        /// Builds a new per-row key: letters and digits of the location, "-MONTH-", the local time
        /// to milliseconds, and the first eight characters of a new GUID in upper case. When the
        /// location has no letters or digits, a fixed prefix is used instead.
        /// </summary>
        private static string CreateInvoiceKey(string location)
        {
            var prefix = new string((location ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
            if (string.IsNullOrWhiteSpace(prefix))
                prefix = "QUALETRO";
            // The GUID part keeps keys distinct when two rows are keyed within the same
            // millisecond.
            return prefix + "-MONTH-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" +
                   Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        }

        /// <summary>
        /// Derives the key for a combined invoice from its row keys. The prefix follows the same
        /// rule as CreateInvoiceKey, using the first non-blank location. The suffix comes from a
        /// SHA-256 hash of the row keys, sorted case-insensitively and joined with "|".
        /// </summary>
        private static string CreateCombinedInvoiceKey(IEnumerable<MonthlyTicketInvoiceRecord> records)
        {
            var items = (records ?? Enumerable.Empty<MonthlyTicketInvoiceRecord>()).ToArray();
            var locationValue = items.Select(record => record.Location)
                .FirstOrDefault(locationItem => !string.IsNullOrWhiteSpace(locationItem));
            var prefix = new string((locationValue ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
            if (string.IsNullOrWhiteSpace(prefix))
                prefix = "QUALETRO";

            // Sorting makes the key independent of the order in which the rows were selected.
            var signature = string.Join("|", items.Select(record => record.InvoiceKey ?? string.Empty)
                .OrderBy(key => key, StringComparer.OrdinalIgnoreCase));
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(signature));
                // The hash bytes are turned into upper-case hex and the first 24 characters, the
                // first 12 bytes, are kept.
                var suffix = BitConverter.ToString(hash).Replace("-", string.Empty).Substring(0, 24);
                return prefix + "-MONTH-GROUP-" + suffix;
            }
        }

        /// <summary>
        /// Returns the part after the last underscore, trimmed, or the whole trimmed text when
        /// there is no underscore. Blank input gives an empty string. Example: "a__b_ 42 " gives
        /// "42".
        /// </summary>
        private static string ParseInvoiceNumber(string apiResult)
        {
            if (string.IsNullOrWhiteSpace(apiResult))
                return string.Empty;

            var parts = apiResult.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length == 0 ? apiResult.Trim() : parts[parts.Length - 1].Trim();
        }

        /// <summary>
        /// Returns the first argument that is not null or whitespace, or an empty string when all
        /// are.
        /// </summary>
        private static string FirstNotEmpty(params string[] values)
        {
            return values.FirstOrDefault(value => !string.IsNullOrWhiteSpace(value))
                ?? string.Empty;
        }

        /// <summary>
        /// Cuts text to at most length characters to fit the 1000-character errorlog parameter.
        /// Null becomes an empty string.
        /// </summary>
        private static string Limit(string value, int length)
        {
            if (string.IsNullOrEmpty(value) || value.Length <= length)
                return value ?? string.Empty;
            return value.Substring(0, length);
        }

        /// <summary>
        /// Blank text becomes DBNull so the column is set to NULL; other text is trimmed.
        /// </summary>
        private static object DbText(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? (object)DBNull.Value : value.Trim();
        }

        /// <summary>
        /// Throws IndexOutOfRangeException for an unknown column. A NULL gives an empty string.
        /// </summary>
        private static string ReadString(IDataRecord record, string name)
        {
            var ordinal = record.GetOrdinal(name);
            return record.IsDBNull(ordinal) ? string.Empty : record.GetValue(ordinal).ToString();
        }

        /// <summary>
        /// A NULL gives 0; other values go through Convert.ToInt32.
        /// </summary>
        private static int ReadInt(IDataRecord record, string name)
        {
            var ordinal = record.GetOrdinal(name);
            return record.IsDBNull(ordinal) ? 0 : Convert.ToInt32(record.GetValue(ordinal));
        }

        /// <summary>
        /// A blank message is replaced by a generic failure text, so a failure result never has an
        /// empty message.
        /// </summary>
        private static MonthlyInvoicePublishResult Failure(string message)
        {
            return new MonthlyInvoicePublishResult
            {
                Success = false,
                Message = string.IsNullOrWhiteSpace(message) ? "Không thể phát hành hóa đơn." : message
            };
        }

        /// <summary>
        /// Copies the REST outcome unchanged. A null result becomes a failure saying the API
        /// returned nothing.
        /// </summary>
        private static MonthlyInvoicePublishResult FromApiResult(InvoiceApiResult result)
        {
            if (result == null)
                return Failure("API không trả kết quả.");
            return new MonthlyInvoicePublishResult
            {
                Success = result.Success,
                Message = result.Message,
                InvoiceNumber = result.InvoiceNumber
            };
        }

        /// <summary>
        /// Result of SplitInclusiveTax, where net plus VAT equals gross. The combined builders also
        /// use it as a running total of per-line splits.
        /// </summary>
        private sealed class TaxBreakdown
        {
            internal decimal GrossAmount { get; set; }
            internal decimal NetAmount { get; set; }
            internal decimal VatAmount { get; set; }
        }

        /// <summary>
        /// Seller settings read from the VT row of dbo.invoice. The URL decides the protocol, and
        /// each protocol needs a different set of fields.
        /// </summary>
        private sealed class InvoiceConfiguration
        {
            internal string UserName;
            internal string Password;
            internal string Account;
            internal string AccountPassword;
            internal string ApiUrl;
            internal string Location;
            internal string Serial;
            internal string Pattern;
            internal string TaxCode;
            internal int VatRate;

            /// <summary>
            /// True when the URL contains "/api/" in any case, which selects the REST service; any
            /// other URL selects SOAP.
            /// </summary>
            internal bool UseRestApi
            {
                get
                {
                    return !string.IsNullOrWhiteSpace(ApiUrl)
                           && ApiUrl.IndexOf("/api/", StringComparison.OrdinalIgnoreCase) >= 0;
                }
            }

            /// <summary>
            /// Both protocols need an absolute, well-formed URL, a user name and a password. REST
            /// also needs the seller tax code and serial. SOAP also needs the account, its
            /// password, the serial and the pattern.
            /// </summary>
            internal bool IsValid
            {
                get
                {
                    if (!Uri.IsWellFormedUriString(ApiUrl, UriKind.Absolute)
                        || string.IsNullOrWhiteSpace(UserName)
                        || string.IsNullOrWhiteSpace(Password))
                        return false;
                    if (UseRestApi)
                        return !string.IsNullOrWhiteSpace(TaxCode)
                               && !string.IsNullOrWhiteSpace(Serial);
                    return !string.IsNullOrWhiteSpace(Account)
                           && !string.IsNullOrWhiteSpace(AccountPassword)
                           && !string.IsNullOrWhiteSpace(Serial)
                           && !string.IsNullOrWhiteSpace(Pattern);
                }
            }
        }
    }
}
