// Stands in for the e-invoice provider's HTTP service (see InvoiceApiServer.cs): runs the server at
// the port given as the first argument until the process is stopped.
using System;
using System.Threading;

namespace InvoiceApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 0;
            using (var server = new InvoiceApiServer(port) { Log = Console.Out })
            {
                Console.WriteLine("InvoiceApi on " + server.BaseUrl);
                Console.WriteLine("REST address for \"Cấu hình hóa đơn\" (Location VT): " + server.BaseUrl + "api/publish/importInvoice");
                Console.WriteLine("SOAP address: " + server.BaseUrl + "publish.asmx");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
