/*
 * Exercises monthly-ticket e-invoicing against a local InvoiceApiServer. Each test gets a random
 * tag that marks the ticketlog and invoice rows it inserts, and Dispose stops the server and
 * deletes those rows. The publishing tests insert a provider configuration row and ticketlog rows,
 * and turn row IDs into invoice keys with PrepareCandidates. They publish with PublishAsync or
 * PublishCombinedAsync, then compare the ticketlog's status, Notax and ikey with what the server
 * recorded. The remaining tests drive the statistics screen, the monthly ticket screen and the
 * buyer dialog directly.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using InvoiceApi;
using LorveLio.C.Controller;
using LorveLio.C.Other.Invoice;
using Xunit;

namespace LorveLio.Tests
{
    // Monthly-ticket e-invoices, published through the program's own code to the e-invoice stand-in
    // (stubs/InvoiceApi) on this machine, and the buyer dialog's rules that its callers rely on.
    public class MonthlyInvoiceTests : IDisposable
    {
        readonly InvoiceApiServer provider = new InvoiceApiServer(0);
        /// <summary>
        /// Eight upper-case hex digits from a new GUID, so rows left by other runs are not touched.
        /// </summary>
        readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();

        public void Dispose()
        {
            provider.Dispose();
            // Every ticketlog ID this class writes starts with HD and the tag, and every
            // configuration row has CCuser set to hd plus the tag. TicketMonth rows are removed by
            // their own test.
            UsingSql.Proccess("delete from dbo.ticketlog where ID like N'HD" + tag + "%'");
            UsingSql.Proccess("delete from dbo.invoice where CCuser = N'hd" + tag + "'");
        }

        string RestUrl
        {
            get { return provider.BaseUrl + "api/publish/importInvoice"; }
        }

        /// <summary>
        /// The buyer goes inside CDATA, so markup characters in a name pass unescaped; the amount
        /// is fixed at 1200000.
        /// </summary>
        static string InvoiceXml(string key, string buyer)
        {
            return "<Invoices><Inv><Invoice><Ikey>" + key + "</Ikey><Buyer><![CDATA[" + buyer + "]]></Buyer>" +
                   "<CusName><![CDATA[]]></CusName><Amount>1200000</Amount></Invoice></Inv></Invoices>";
        }

        [Fact]
        public async Task Publish_SendsTheInvoiceAndReadsItsNumberBack_ARefusedOneFails()
        {
            string key = "VT-MONTH-" + tag;
            InvoiceApiResult result = await invoiceProcess.PublishAndVerifyAsync(
                RestUrl, "vt", "mk", "0312345678", "C26TVT", InvoiceXml(key, "Nguyễn Văn An"), key);

            // The server must hold the invoice with the given buyer, and the number read back must
            // match the one it stored.
            Assert.True(result.Success, result.Message);
            Assert.Equal("Nguyễn Văn An", provider.Find(key).Buyer);
            Assert.Equal(provider.Find(key).InvoiceNo, result.InvoiceNumber);

            // The provider refuses an invoice without a buyer, and the verify calls then find nothing.
            string refusedKey = key + "-R";
            result = await invoiceProcess.PublishAndVerifyAsync(
                RestUrl, "vt", "mk", "0312345678", "C26TVT", InvoiceXml(refusedKey, ""), refusedKey);
            Assert.False(result.Success);
            // The server's refusal surfaces as the HTTP status in the message.
            Assert.Contains("HTTP 400", result.Message);
            Assert.Null(provider.Find(refusedKey));
        }

        // One ticketlog row as TicketMonthProcess writes it for a new monthly ticket.
        int NewTicketLog(string customer, string company, string taxCode)
        {
            // Row IDs fall between 800000000 and 899999999. For 812345678, the ID is HD, the tag
            // and 678, and the plate is 51A-45678.
            int rowId = 800000000 + new Random().Next(100000000);
            Assert.Equal(1, UsingSql.Proccess("insert into dbo.ticketlog (RowID, ProcessType, ID, DateProcess, Digit, TenKH, Company, CMND, DateStart, DateEnd, Amount) " +
                "values (" + rowId + ", N'Thêm vé tháng', N'HD" + tag + rowId % 1000 + "', getdate(), N'51A-" + rowId % 100000 + "', N'" + customer +
                "', N'" + company + "', N'" + taxCode + "', N'01/12/2026', N'31/12/2026', N'1200000')"));
            return rowId;
        }

        void ConfigureProvider()
        {
            // Tagged through CCuser so that Dispose removes it; it points the program at the REST
            // endpoint above.
            Assert.Equal(1, UsingSql.Proccess("insert into dbo.invoice (isIkey, [user], [password], CCuser, CCpassword, [url], urlDemo, location, Serial, Pattern, Thuesuat) " +
                "values (1, N'vt', N'mk', N'hd" + tag + "', N'mk', N'" + RestUrl + "', N'0312345678', N'VT', N'C26TVT', N'1', 10)"));
        }

        static DataRow TicketLog(int rowId)
        {
            // Rows[0] throws if the row is gone. DataRow column lookup falls back to
            // case-insensitive matching, so notax finds Notax.
            return UsingSql.GetQuery("select [status], Notax, ikey, errorlog from dbo.ticketlog where RowID = " + rowId).Rows[0];
        }

        [Fact]
        public async Task MonthlyTicket_Published_IsMarkedInTicketLog_ARefusedOneStaysPending()
        {
            ConfigureProvider();
            int published = NewTicketLog("Nguyễn Văn An", "", "");
            int refused = NewTicketLog("", "", "");
            // PrepareCandidates returns one candidate per row, even for the row without a customer
            // name; that row is refused by the server on publish, not filtered here.
            var candidates = MonthlyTicketInvoiceProcess.PrepareCandidates(new[] { published.ToString(), refused.ToString() }, "Thêm vé tháng");
            Assert.Equal(2, candidates.Count);

            var result = await MonthlyTicketInvoiceProcess.PublishAsync(candidates[0].InvoiceKey);
            Assert.True(result.Success, result.Message);
            Assert.Equal(1, Convert.ToInt32(TicketLog(published)["status"]));
            Assert.Equal(provider.Find(candidates[0].InvoiceKey).InvoiceNo, TicketLog(published)["notax"]);

            result = await MonthlyTicketInvoiceProcess.PublishAsync(candidates[1].InvoiceKey);
            Assert.False(result.Success);
            // A refused publish leaves the row as it was: status 0 and no Notax.
            Assert.Equal(0, Convert.ToInt32(TicketLog(refused)["status"]));
            Assert.Equal(DBNull.Value, TicketLog(refused)["notax"]);
        }

        [Fact]
        public async Task TwoTicketsOfOneCompany_GoOutAsOneInvoice()
        {
            ConfigureProvider();
            int first = NewTicketLog("An", "Công ty Ánh Dương", "0312345678");
            int second = NewTicketLog("Bình", "Công ty Ánh Dương", "0312345678");
            var candidates = MonthlyTicketInvoiceProcess.PrepareCandidates(new[] { first.ToString(), second.ToString() }, "Thêm vé tháng");

            var result = await MonthlyTicketInvoiceProcess.PublishCombinedAsync(
                new[] { candidates[0].InvoiceKey, candidates[1].InvoiceKey },
                new MonthlyInvoiceCustomerInfo { CompanyName = "Công ty Ánh Dương", TaxCode = "0312345678", IsCompanyInvoice = true });

            Assert.True(result.Success, result.Message);
            // Both tickets share one ikey and one invoice number, and the amount is their sum: 2 ×
            // 1200000 = 2400000.
            Assert.Equal(TicketLog(first)["ikey"], TicketLog(second)["ikey"]);
            Assert.Equal(provider.Find((string)TicketLog(first)["ikey"]).InvoiceNo, TicketLog(second)["notax"]);
            Assert.Equal("2400000", provider.Find((string)TicketLog(first)["ikey"]).Amount);
        }

        [Fact]
        public async Task SoapProvider_GetsTheAmountInWords_AndACombinedInvoiceLeavesAnInvoicedTicketAlone()
        {
            // Same configuration as ConfigureProvider, but pointing at the server's
            // PublishService.asmx endpoint.
            Assert.Equal(1, UsingSql.Proccess("insert into dbo.invoice (isIkey, [user], [password], CCuser, CCpassword, [url], urlDemo, location, Serial, Pattern, Thuesuat) " +
                "values (1, N'vt', N'mk', N'hd" + tag + "', N'mk', N'" + provider.BaseUrl + "PublishService.asmx', N'0312345678', N'VT', N'C26TVT', N'1', 10)"));
            int alone = NewTicketLog("An", "Công ty Ánh Dương", "0312345678");
            int first = NewTicketLog("Bình", "Công ty Ánh Dương", "0312345678");
            int second = NewTicketLog("Chi", "Công ty Ánh Dương", "0312345678");
            var keys = MonthlyTicketInvoiceProcess.PrepareCandidates(new[] { alone.ToString(), first.ToString(), second.ToString() }, "Thêm vé tháng")
                .Select(candidate => candidate.InvoiceKey).ToArray();

            var result = await MonthlyTicketInvoiceProcess.PublishAsync(keys[0]);
            Assert.True(result.Success, result.Message);
            // The SOAP body must carry the amount 1200000 in words.
            Assert.Contains("<AmountInWords>một triệu hai trăm nghìn đồng chẵn</AmountInWords>", provider.Find(keys[0]).Xml);
            object number = TicketLog(alone)["notax"];

            // All three keys are passed, including the one already published; its Notax must stay
            // as it was, while the next ticket takes the combined number.
            result = await MonthlyTicketInvoiceProcess.PublishCombinedAsync(keys,
                new MonthlyInvoiceCustomerInfo { CompanyName = "Công ty Ánh Dương", TaxCode = "0312345678", IsCompanyInvoice = true });
            Assert.True(result.Success, result.Message);
            Assert.Equal(number, TicketLog(alone)["notax"]);
            Assert.Equal(result.InvoiceNumber, TicketLog(first)["notax"]);
        }

        [Fact]
        public void StatisticsScreen_APendingRowTickedByHand_MovesTheCountersAndTheSinglePublishButton()
        {
            int rowId = NewTicketLog("Nguyễn Văn An", "Công ty " + tag, "");
            // Confirms the new row counts as pending before the screen looks for it.
            Assert.Single(MonthlyTicketInvoiceProcess.PrepareCandidates(new[] { rowId.ToString() }, "Thêm vé tháng"));
            var form = Screens.Open(new ElectronicInvoiceStatisticsForm());
            try
            {
                var tabs = Screens.Find<TabControl>(form, "invoiceTabs");
                tabs.SelectedTab = Screens.Find<TabPage>(form, "tabMonthly");
                // Filtering on the tagged company name narrows the grid to this test's row.
                Screens.Find<TextBox>(form, "txtMonthlyCompany").Text = "Công ty " + tag;
                Screens.Find<Button>(form, "btnMonthlySearch").PerformClick();
                var grid = Screens.Find<DataGridView>(form, "gridMonthlyInvoices");
                Assert.Equal(1, grid.Rows.Count);
                var tick = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Chọn");

                // A click on the check box: the cell becomes current, then the grid's content click ticks it.
                grid.CurrentCell = grid.Rows[0].Cells[tick.Index];
                // OnCellContentClick is protected, so reflection raises it as a click on the check
                // box would.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(tick.Index, 0) });
                Assert.Equal("1", Screens.Find<Label>(form, "lblMonthlySelectedValue").Text);
                Assert.Equal(1200000m.ToString("N0") + " đ", Screens.Find<Label>(form, "lblMonthlyAmountValue").Text);
                Assert.True(Screens.Find<Button>(form, "btnMonthlyPublishSingle").Enabled);

                // A click elsewhere in the grid ends the edit.
                grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible && c.ColumnIndex != tick.Index);
                Application.DoEvents();
                // Ending the edit must not lose the tick: the counter and the button stay as they
                // were.
                Assert.Equal("1", Screens.Find<Label>(form, "lblMonthlySelectedValue").Text);
                Assert.True(Screens.Find<Button>(form, "btnMonthlyPublishSingle").Enabled);
            }
            finally
            {
                Screens.Close(form);
            }
        }

        [Fact]
        public void MonthlyTicketScreen_AsTheMainWindowOpensIt_ListsTheTickets()
        {
            int rowId = 800000000 + new Random().Next(100000000);
            // TicketMonth rows fall outside Dispose's cleanup, hence the delete in finally.
            Assert.Equal(1, UsingSql.Proccess("insert into dbo.TicketMonth (RowID, STT, ID, ProcessDate, Digit, TenKH, Company, Amount, [Status]) " +
                "values (" + rowId + ", 1, N'HD" + tag + "', getdate(), N'51A-99999', N'Nguyễn Văn An', N'Công ty Ánh Dương', N'1200000', 0)"));
            try
            {
                using (var form = new MonthlyTicketManagementForm(new UserCar { NameUser = "admin" }))
                {
                    form.Show();
                    // No pump follows, so the grid must filter as the text changes.
                    Find<TextBox>(form, "txtSearch").Text = "HD" + tag;
                    var grid = Find<DataGridView>(form, "gridTickets");
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("Công ty Ánh Dương", ((DataRowView)grid.Rows[0].DataBoundItem)["company"]);
                }
            }
            finally
            {
                UsingSql.Proccess("delete from dbo.TicketMonth where RowID = " + rowId);
            }
        }

        /// <summary>
        /// Same lookup as in the main-window tests: all descendants, throwing when the name is
        /// missing.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void InformationDialog_ForACombinedInvoice_RefusesAnEmptyCompany_AndKeepsTheGroupTotal()
        {
            var record = new MonthlyTicketInvoiceRecord { CardNumber = "HD" + tag, CustomerName = "Nguyễn Văn An", Amount = 200000m };
            using (var form = new MonthlyInvoiceInformationForm(record, 10))
            {
                form.RequireCompanyName = true;
                // The group of three tickets totals 600000, which must replace the record's own
                // 200000 as the invoice amount.
                form.ShowGroupedInvoiceTotal(600000m, 3);
                form.Show();

                Find<Button>(form, "btnOk").PerformClick();
                // A refused OK leaves InvoiceInformation null and shows the reason instead.
                Assert.Null(form.InvoiceInformation);
                Assert.Equal("Hóa đơn công ty bắt buộc phải có tên đơn vị.", Find<Label>(form, "lblValidation").Text);

                // Surrounding spaces must be trimmed from the company name, and the dots dropped
                // from the tax code.
                Find<TextBox>(form, "txtCompanyName").Text = " Công ty Ánh Dương ";
                Find<TextBox>(form, "txtTaxCode").Text = "0312.345.678";
                Find<Button>(form, "btnOk").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.True(form.InvoiceInformation.IsCompanyInvoice);
                Assert.Equal("Công ty Ánh Dương", form.InvoiceInformation.CompanyName);
                Assert.Equal("0312345678", form.InvoiceInformation.TaxCode);
                Assert.Equal(600000m, form.InvoiceAmount);
                // The amount box is locked to the group total.
                Assert.False(Find<NumericUpDown>(form, "nudAmount").Enabled);
            }
        }
    }
}
