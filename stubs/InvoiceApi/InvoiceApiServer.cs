// Stands in for the e-invoice provider's HTTP service, which the program calls to publish invoices
// (C/Other/Invoice/invoiceProcess.cs, C/Controller/MonthlyTicketInvoiceProcess.cs) and which cannot
// be had here. A small HTTP server on 127.0.0.1, written from those callers, that answers both ways
// they talk to the provider:
// - REST, when the configured address holds /api/: a POST of {data, pattern, stax} to that address
//   publishes the invoices of the XML in data; a POST of {keys} to api/publish/getInvoicesByIkeys
//   answers {Data:{Invoices:[{Ikey, InvoiceNo, ...}]}} from what was published. Both need the token
//   of invoiceProcess.GenerateToken in the Authentication header.
// - SOAP, any other address: ImportAndPublishInv publishes the invoices of xmlInvData and answers
//   OK:pattern;serial-key_number, or ERR:code.
// Each invoice gets the next number of its pattern and serial and is kept while the server runs; an
// invoice published again keeps its number. An invoice without a key, a buyer (Buyer or CusName) or
// a positive Amount is refused, and so is the whole request that holds it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace InvoiceApi
{
    /// <summary>
    /// A background thread takes each incoming request and hands it to the thread pool. Handle then
    /// routes it by method and path to the token check, followed by Verify or PublishRest, or to
    /// Soap. Both publishing paths share Publish, which checks every invoice before storing any.
    /// The stored invoices and the last number of each pattern and serial are shared across pool
    /// threads and only touched under sync. Find reads the same store, and Dispose closes the
    /// listener, which makes the waiting GetContext throw and ends the thread.
    /// </summary>
    public sealed class PublishedInvoice
    {
        public string Ikey { get; set; }
        public string InvoiceNo { get; set; }
        public string Pattern { get; set; }
        public string Serial { get; set; }
        public string Buyer { get; set; }
        public string CusName { get; set; }
        public string Amount { get; set; }
        public string Xml { get; set; }
    }

    public sealed class InvoiceApiServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, PublishedInvoice> invoices =
            new Dictionary<string, PublishedInvoice>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, int> lastNumbers = new Dictionary<string, int>();
        private readonly object sync = new object();

        /// <summary>Listens on 127.0.0.1 at the port given, or at a free one for 0.</summary>
        public InvoiceApiServer(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "InvoiceApi" }.Start();
        }

        public int Port { get; }
        public string BaseUrl => "http://127.0.0.1:" + Port + "/";
        /// <summary>Where each request is reported; nothing is written when null.</summary>
        public TextWriter Log { get; set; }

        public PublishedInvoice Find(string ikey)
        {
            lock (sync)
                return ikey != null && invoices.TryGetValue(ikey, out var invoice) ? invoice : null;
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            int status;
            string answer, contentType = "application/json; charset=utf-8";
            try
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var path = request.Url.AbsolutePath;
                if (request.HttpMethod != "POST")
                {
                    status = 405;
                    answer = Json(-1, "Chỉ nhận POST.", null);
                }
                else if (path.IndexOf("/api/", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    var tokenError = CheckToken(request.HttpMethod, request.Headers["Authentication"]);
                    if (tokenError != null)
                    {
                        status = 401;
                        answer = Json(-1, tokenError, null);
                    }
                    else if (path.EndsWith("/getInvoicesByIkeys", StringComparison.OrdinalIgnoreCase))
                        status = Verify(body, out answer);
                    else
                        status = PublishRest(body, out answer);
                }
                else
                {
                    contentType = "text/xml; charset=utf-8";
                    status = Soap(body, out answer);
                }
                Report(request.HttpMethod + " " + path + " -> " + status + " " + answer);
            }
            catch (Exception exception)
            {
                status = 400;
                answer = Json(-1, "Yêu cầu không đọc được: " + exception.Message, null);
                Report(request.HttpMethod + " " + request.Url.AbsolutePath + " -> 400 " + exception.Message);
            }

            try
            {
                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The token is signature:nonce:timestamp:user:password:taxCode, the signature being the
        /// Base64 MD5 of method + timestamp + nonce; a token older than ten minutes is refused.
        /// </summary>
        private static string CheckToken(string method, string token)
        {
            var parts = (token ?? string.Empty).Split(':');
            if (parts.Length < 6)
                return "Token không đúng dạng chữ ký:nonce:thời điểm:tài khoản:mật khẩu:MST.";
            if (!ulong.TryParse(parts[2], out var seconds))
                return "Thời điểm trong token không hợp lệ.";
            var issued = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds);
            if (Math.Abs((DateTime.UtcNow - issued).TotalMinutes) > 10)
                return "Token đã hết hạn.";
            using (var md5 = MD5.Create())
            {
                var expected = Convert.ToBase64String(
                    md5.ComputeHash(Encoding.UTF8.GetBytes(method.ToUpperInvariant() + parts[2] + parts[1])));
                if (expected != parts[0])
                    return "Chữ ký token không đúng.";
            }
            var password = string.Join(":", parts.Skip(4).Take(parts.Length - 5));
            if (parts[3].Length == 0 || password.Length == 0 || parts[parts.Length - 1].Length == 0)
                return "Token thiếu tài khoản, mật khẩu hoặc mã số thuế.";
            return null;
        }

        private int Verify(string body, out string answer)
        {
            var keys = JObject.Parse(body)["keys"] as JArray;
            if (keys == null)
            {
                answer = Json(-1, "Thiếu danh sách keys.", null);
                return 400;
            }
            var found = keys.Select(key => Find((string)key)).Where(invoice => invoice != null)
                .Select(invoice => new
                {
                    invoice.Ikey,
                    invoice.InvoiceNo,
                    invoice.Pattern,
                    invoice.Serial,
                    invoice.Amount
                }).ToArray();
            answer = Json(2, found.Length + " hóa đơn.", new { Invoices = found });
            return 200;
        }

        private int PublishRest(string body, out string answer)
        {
            var request = JObject.Parse(body);
            var pattern = (string)request["pattern"] ?? string.Empty;
            if (pattern.Trim().Length == 0)
            {
                answer = Json(-1, "Thiếu ký hiệu/mẫu số hóa đơn.", null);
                return 400;
            }
            var error = Publish((string)request["data"], pattern, string.Empty, out var published);
            if (error != null)
            {
                answer = Json(-1, error, null);
                return 400;
            }
            answer = Json(2, "Phát hành " + published.Count + " hóa đơn.",
                new { Invoices = published.Select(invoice => new { invoice.Ikey, invoice.InvoiceNo }) });
            return 200;
        }

        private int Soap(string body, out string answer)
        {
            var call = XDocument.Parse(body).Descendants()
                .FirstOrDefault(element => element.Name.LocalName == "ImportAndPublishInv");
            string result;
            if (call == null)
                result = "ERR:20 Thao tác không được hỗ trợ.";
            else
            {
                string Value(string name) =>
                    call.Elements().FirstOrDefault(element => element.Name.LocalName == name)?.Value ?? string.Empty;
                if (new[] { "Account", "ACpass", "username", "password" }.Any(name => Value(name).Length == 0))
                    result = "ERR:1 Thiếu tài khoản hoặc mật khẩu.";
                else
                {
                    var error = Publish(Value("xmlInvData"), Value("pattern"), Value("serial"), out var published);
                    result = error != null
                        ? "ERR:5 " + error
                        : "OK:" + Value("pattern") + ";" + Value("serial") + "-" +
                          string.Join(",", published.Select(invoice => invoice.Ikey + "_" + invoice.InvoiceNo));
                }
            }
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace tempuri = "http://tempuri.org/";
            answer = new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
                    new XElement(soap + "Body",
                        new XElement(tempuri + "ImportAndPublishInvResponse",
                            new XElement(tempuri + "ImportAndPublishInvResult", result))))).ToString();
            return 200;
        }

        /// <summary>
        /// Reads every Inv of the invoice XML and stores them all, or none when one is refused;
        /// returns the reason of the refusal, or null.
        /// </summary>
        private string Publish(string xml, string pattern, string serial, out List<PublishedInvoice> published)
        {
            published = new List<PublishedInvoice>();
            if (string.IsNullOrWhiteSpace(xml))
                return "Thiếu dữ liệu hóa đơn.";
            var items = XDocument.Parse(xml).Descendants("Inv").ToArray();
            if (items.Length == 0)
                return "Dữ liệu không có hóa đơn nào (Inv).";

            var read = new List<PublishedInvoice>();
            foreach (var inv in items)
            {
                var invoice = inv.Element("Invoice");
                if (invoice == null)
                    return "Thiếu thẻ Invoice.";
                string Text(string name) => ((string)invoice.Element(name) ?? string.Empty).Trim();
                var key = Text("Ikey").Length > 0 ? Text("Ikey") : ((string)inv.Element("key") ?? string.Empty).Trim();
                if (key.Length == 0)
                    return "Thiếu khóa hóa đơn (Ikey).";
                if (Text("Buyer").Length == 0 && Text("CusName").Length == 0)
                    return "Hóa đơn " + key + " thiếu tên người mua hoặc tên đơn vị.";
                if (!decimal.TryParse(Text("Amount"), NumberStyles.Number, CultureInfo.InvariantCulture, out var amount) || amount <= 0)
                    return "Hóa đơn " + key + " có số tiền không hợp lệ.";
                read.Add(new PublishedInvoice
                {
                    Ikey = key,
                    Pattern = pattern,
                    Serial = serial,
                    Buyer = Text("Buyer"),
                    CusName = Text("CusName"),
                    Amount = Text("Amount"),
                    Xml = inv.ToString()
                });
            }

            lock (sync)
            {
                foreach (var invoice in read)
                {
                    if (!invoices.TryGetValue(invoice.Ikey, out var stored))
                    {
                        var series = pattern + "|" + serial;
                        lastNumbers.TryGetValue(series, out var last);
                        lastNumbers[series] = ++last;
                        invoice.InvoiceNo = last.ToString(CultureInfo.InvariantCulture);
                        invoices[invoice.Ikey] = stored = invoice;
                    }
                    published.Add(stored);
                }
            }
            return null;
        }

        private static string Json(int status, string message, object data)
        {
            return JsonConvert.SerializeObject(new { Status = status, Message = message, Data = data });
        }

        private void Report(string line)
        {
            var log = Log;
            if (log == null)
                return;
            lock (log)
                log.WriteLine("[InvoiceApi] " + (line.Length > 300 ? line.Substring(0, 300) + "…" : line));
        }
    }
}
