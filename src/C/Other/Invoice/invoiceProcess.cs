/*
 * Publishes e-invoices to an external HTTP API and records the outcome on parking rows.
 * PublishAndVerifyAsync checks its inputs, looks the invoice key up, and posts the invoice XML. It
 * then decides success only by finding the key again through VerifyAsync, which calls a fixed
 * route on the same host. Every request carries a fresh token from GenerateToken.
 * UpdateCarInvoiceResult writes the status, key and error text back to dbo.car with parameters.
 * API failures come back as InvoiceApiResult messages capped at 1000 characters.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LorveLio.C.Controller;

namespace LorveLio.C.Other.Invoice
{
    /// <summary>
    /// Success is true only when the key was found through the lookup route, and InvoiceNumber is
    /// filled only then.
    /// </summary>
    public sealed class InvoiceApiResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string InvoiceNumber { get; set; }
    }

    public static class invoiceProcess
    {
        /// <summary>
        /// Hashes the upper-cased method, Unix seconds and a 32-hex-digit nonce with MD5,
        /// Base64-encodes the hash, and returns
        /// signature:nonce:timestamp:username:password:taxCode. A null method counts as POST and
        /// null credentials as empty.
        /// </summary>
        public static string GenerateToken(string httpMethod, string username, string password, string taxCode)
        {
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Convert.ToUInt64 rounds the fractional seconds, so the timestamp is whole seconds
            // since 1970 UTC.
            var timestamp = Convert.ToUInt64((DateTime.UtcNow - epoch).TotalSeconds).ToString();
            var nonce = Guid.NewGuid().ToString("N").ToLowerInvariant();
            var signingInput = (httpMethod ?? "POST").ToUpperInvariant() + timestamp + nonce;

            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(signingInput));
                var signature = Convert.ToBase64String(hash);
                return signature + ":" + nonce + ":" + timestamp + ":" + (username ?? string.Empty) + ":" + (password ?? string.Empty) + ":" + (taxCode ?? string.Empty);
            }
        }
        public static DataTable getInfoInvoice()
        {
            // Returns null both when the query yields nothing and when the table is empty, so
            // callers need to check only for null.
            DataTable dt = UsingSql.GetQuery("select * from dbo.invoice");
            if (dt != null && dt.Rows.Count > 0)
                return dt;
            else
                return null;
        }

        public static string BuildApiEndpoint(string configuredUrl, string endpoint)
        {
            Uri baseUrl;
            if (!Uri.TryCreate((configuredUrl ?? string.Empty).Trim(), UriKind.Absolute, out baseUrl))
                return string.Empty;

            string route = (endpoint ?? string.Empty).TrimStart('/');
            return new Uri(new Uri(baseUrl.GetLeftPart(UriPartial.Authority) + "/"), route).AbsoluteUri;
        }

        public static async Task<InvoiceApiResult> PublishAndVerifyAsync(string apiUrl, string username, string password, string taxCode, string pattern, string invoiceXml, string invoiceKey)
        {
            // Every setting and the invoice must be present, and apiUrl must be an absolute URL,
            // before any request is made.
            if (!Uri.IsWellFormedUriString(apiUrl, UriKind.Absolute)
                || string.IsNullOrWhiteSpace(username)
                || string.IsNullOrWhiteSpace(password)
                || string.IsNullOrWhiteSpace(taxCode)
                || string.IsNullOrWhiteSpace(pattern)
                || string.IsNullOrWhiteSpace(invoiceXml)
                || string.IsNullOrWhiteSpace(invoiceKey))
            {
                return Failure("Cấu hình hoặc dữ liệu hóa đơn chưa đầy đủ.");
            }

            // Looking the key up first means a repeat call for an already issued invoice returns
            // its number without posting it again.
            var existing = await VerifyAsync(apiUrl, username, password, taxCode, invoiceKey);
            if (existing.Success)
            {
                existing.Message = "Hóa đơn đã tồn tại trên hệ thống; đã đồng bộ lại trạng thái.";
                return existing;
            }

            string publishMessage;
            // Publish errors, whether an HTTP status or a thrown exception, are only recorded in
            // publishMessage. The lookups below still run, so the outcome is decided by the lookup
            // alone.
            try
            {
                var token = GenerateToken("POST", username, password, taxCode);
                var payload = new
                {
                    data = invoiceXml,
                    pattern = pattern,
                    stax = string.Empty
                };
                var json = JsonConvert.SerializeObject(payload);

                using (var client = CreateClient(token))
                using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
                using (var response = await client.PostAsync(apiUrl, content))
                {
                    var body = await response.Content.ReadAsStringAsync();
                    publishMessage = response.IsSuccessStatusCode
                        ? "API phát hành đã tiếp nhận yêu cầu. " + Limit(body, 500)
                        : "API phát hành trả HTTP " + (int)response.StatusCode + ": " + Limit(body, 500);
                }
            }
            catch (Exception ex)
            {
                publishMessage = "Lỗi gọi API phát hành: " + ex.Message;
            }

            string verifyMessage = string.Empty;
            // Makes up to three lookups with 700 ms between them, so at most about 1.4 s of
            // waiting besides the requests. The first success returns at once, and only the last
            // failure message is kept.
            for (var attempt = 1; attempt <= 3; attempt++)
            {
                if (attempt > 1)
                    await Task.Delay(700);

                var verification = await VerifyAsync(apiUrl, username, password, taxCode, invoiceKey);
                verifyMessage = verification.Message;
                if (verification.Success)
                {
                    verification.Message = "Phát hành hóa đơn thành công. " + publishMessage;
                    return verification;
                }
            }

            // The publish outcome and the last lookup error are joined into one message, which
            // Failure cuts to 1000 characters.
            return Failure(publishMessage + " Không xác minh được ikey " + invoiceKey + ". " + verifyMessage);
        }

        public static bool UpdateCarInvoiceResult(string id, string digit, DateTime timeStart, DateTime timeEnd, string ikey, string status, string errorLog)
        {
            // A blank ikey returns false before the database is touched, whatever the status.
            if (string.IsNullOrWhiteSpace(ikey))
                return false;

            var connectionString = LogProcess.GetConnectionString();
            if (string.IsNullOrWhiteSpace(connectionString))
                return false;

            // The row is matched on all four of id, digit, timeStart and timeEnd. ikey is stored
            // only for status 1 and cleared otherwise, and dateprocess takes the server's time.
            const string updateSql = @"
update dbo.car
set [status] = @Status,
    ikey = case when @Status = 1 then @IKey else null end,
    errorlog = @ErrorLog,
    dateprocess = getdate()
where id = @ID
  and digit = @Digit
  and timeStart = @TimeStart
  and timeEnd = @TimeEnd;";

            try
            {
                using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
                using (var command = new System.Data.SqlClient.SqlCommand(updateSql, connection))
                {
                    int parsedStatus;
                    // A status that is not an integer is stored as 0, which also clears ikey.
                    command.Parameters.Add("@Status", SqlDbType.Int).Value = int.TryParse(status, out parsedStatus) ? parsedStatus : 0;
                    command.Parameters.Add("@IKey", SqlDbType.NVarChar, 255).Value = ikey.Trim();
                    // Error text is cut to 1000 characters to fit the parameter size, and null
                    // becomes empty.
                    command.Parameters.Add("@ErrorLog", SqlDbType.NVarChar, 1000).Value = Limit(errorLog, 1000);
                    command.Parameters.Add("@ID", SqlDbType.NVarChar, 100).Value = id ?? string.Empty;
                    command.Parameters.Add("@Digit", SqlDbType.NVarChar, 100).Value = digit ?? string.Empty;
                    command.Parameters.Add("@TimeStart", SqlDbType.DateTime).Value = timeStart;
                    command.Parameters.Add("@TimeEnd", SqlDbType.DateTime).Value = timeEnd;
                    connection.Open();
                    // Returns true only when at least one row matched; any exception returns
                    // false.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch
            {
                return false;
            }
        }

        private static async Task<InvoiceApiResult> VerifyAsync(string apiUrl, string username, string password, string taxCode, string invoiceKey)
        {
            // The lookup route replaces whatever path apiUrl has and keeps its host.
            var verifyUrl = BuildApiEndpoint(apiUrl, "api/publish/getInvoicesByIkeys");
            if (string.IsNullOrWhiteSpace(verifyUrl))
                return Failure("Không dựng được địa chỉ API kiểm tra hóa đơn.");

            try
            {
                var token = GenerateToken("POST", username, password, taxCode);
                var json = JsonConvert.SerializeObject(new { keys = new[] { invoiceKey } });
                using (var client = CreateClient(token))
                using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
                using (var response = await client.PostAsync(verifyUrl, content))
                {
                    var body = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                        return Failure("API kiểm tra trả HTTP " + (int)response.StatusCode + ": " + Limit(body, 500));

                    var jsonObject = JObject.Parse(body);
                    // Expects the shape {Data: {Invoices: [...]}}. A missing level gives null and
                    // a failure result here.
                    var invoices = jsonObject["Data"]?["Invoices"] as JArray;
                    if (invoices == null)
                        return Failure("Phản hồi kiểm tra không có danh sách hóa đơn.");

                    // The key is compared without regard to case under any of three spellings of
                    // the property name. The first matching entry wins.
                    var found = invoices.FirstOrDefault(item =>
                        string.Equals(ReadValue(item, "Ikey", "IKey", "ikey"), invoiceKey, StringComparison.OrdinalIgnoreCase));
                    if (found == null)
                        return Failure("API chưa tìm thấy ikey đã phát hành.");

                    return new InvoiceApiResult
                    {
                        Success = true,
                        InvoiceNumber = ReadValue(found, "InvoiceNo", "InvNo", "NoTax", "Notax", "InvoiceNumber", "No"),
                        Message = "Đã xác minh ikey trên hệ thống hóa đơn."
                    };
                }
            }
            catch (Exception ex)
            {
                return Failure("Lỗi kiểm tra ikey: " + ex.Message);
            }
        }

        private static HttpClient CreateClient(string token)
        {
            // Each call creates its own client with a 60 s timeout, and the callers' using blocks
            // dispose it.
            var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
            // Token được gửi qua header Authentication, không dùng Authorization: Bearer.
            client.DefaultRequestHeaders.Add("Authentication", token);
            return client;
        }

        private static string ReadValue(JToken token, params string[] names)
        {
            // Names are tried in order. Null, JSON null and blank values are skipped, and the
            // first remaining value is trimmed.
            if (token == null || names == null)
                return string.Empty;

            foreach (var name in names)
            {
                var value = token[name];
                if (value != null && value.Type != JTokenType.Null && !string.IsNullOrWhiteSpace(value.ToString()))
                    return value.ToString().Trim();
            }

            return string.Empty;
        }

        private static InvoiceApiResult Failure(string message)
        {
            return new InvoiceApiResult { Success = false, Message = Limit(message, 1000) };
        }

        private static string Limit(string value, int maximumLength)
        {
            var text = value ?? string.Empty;
            // Null becomes empty, and longer text is cut without any marker.
            return text.Length <= maximumLength ? text : text.Substring(0, maximumLength);
        }

    }
}
