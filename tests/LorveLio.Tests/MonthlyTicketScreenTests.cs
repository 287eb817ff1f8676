/*
 * Each test gets its own ticket type and its own card codes. The constructor adds a Part row, Card
 * and Ticket add SmartCard and TicketMonth rows under codes that end in key, and Dispose removes
 * every row filed under those codes. The screens are opened, filled and clicked through their
 * named controls, with Screens.Answer answering their message boxes and save dialogs. Results are
 * read back from the database through Latest and plain queries. The Collection attribute puts the
 * class in the same xUnit collection as every other class that names it, so those tests never run
 * alongside each other; the lost-card test changes the SetCard row and restores it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorveLio.Tests
{
    /// <summary>
    /// The renewal, lost-card and group screens as ModernMainForm.CreateFeatureForm makes them,
    /// driven through their controls on the stand-in database. Tickets go in with a plain INSERT
    /// under a card code of their own, and everything under those codes is deleted afterwards.
    /// </summary>
    [Collection("Settings row")]
    public class MonthlyTicketScreenTests : IDisposable
    {
        /// <summary>
        /// Eight upper-case hex characters from a new GUID. They are appended to every card code
        /// and put into names and search text, which keeps this instance's rows apart from rows
        /// written by other tests.
        /// </summary>
        readonly string key = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        /// <summary>
        /// Part ID between 200000 and 899999: the absolute hash modulo 700000 gives 0 to 699999,
        /// and 200000 is added to that.
        /// </summary>
        readonly int partId = 200000 + Math.Abs(Guid.NewGuid().GetHashCode()) % 700000;
        /// <summary>
        /// Every code Card hands out, whether or not it went into SmartCard, so that Dispose can
        /// delete the ticket, log and card rows under it.
        /// </summary>
        readonly List<string> cards = new List<string>();

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own part, priced at
        /// 300000 with Limit 3, whose Sign is the first four characters of key.
        /// </summary>
        public MonthlyTicketScreenTests()
        {
            Exec("insert into Part (ID, Name, Amount, Sign, Limit) values (@p0, @p1, 300000, @p2, 3)", partId, "Loại " + key, key.Substring(0, 4));
        }

        /// <summary>
        /// Clears each card's ticket, log and SmartCard rows before deleting the part that the
        /// tickets' IDPart and the cards' Type point at. The deletes match the codes exactly, so
        /// they also remove rows the screens wrote under those codes, such as renewals and log
        /// entries.
        /// </summary>
        public void Dispose()
        {
            foreach (string card in cards)
            {
                Exec("delete from TicketMonth where ID = @p0", card);
                Exec("delete from TicketLog where ID = @p0", card);
                Exec("delete from SmartCard where ID = @p0", card);
            }
            Exec("delete from Part where ID = @p0", partId);
        }

        static void Exec(string sql, params object[] values) => Screens.Query(sql, values);

        /// <summary>
        /// The card code is the given prefix followed by key, for example GH and then the eight key
        /// characters. With inCatalogue, the code is also registered as an in-use SmartCard of this
        /// test's part, with an Identify between 1000000 and 1999999 taken from the code's hash.
        /// </summary>
        string Card(string name, bool inCatalogue = true)
        {
            string card = name + key;
            cards.Add(card);
            if (inCatalogue)
                Exec("insert into SmartCard (Identify, ID, [Using], [Type]) values (@p0, @p1, 1, @p2)", Math.Abs(card.GetHashCode()) % 1000000 + 1000000, card, partId);
            return card;
        }

        /// <summary>A current (status 1) ticket on the card, as insertVeThang would store it.</summary>
        void Ticket(string card, DateTime dateEnd, string company = "", string address = "")
        {
            // The next RowID is one above the table's largest, or 1 when the table is empty.
            int rowId = Convert.ToInt32(Screens.Query("select isnull(max(RowID), 0) + 1 from TicketMonth").Rows[0][0]);
            // The ticket runs from midnight thirty days before dateEnd to 23:59:59 on dateEnd, and
            // DayUnLimit reuses the start value (@p6). With dateEnd two days from today, DateStart
            // is 28 days ago. The plate is 51A plus five key characters, and the company and
            // address default to empty text.
            Exec(@"insert into TicketMonth (RowID, STT, ID, ProcessDate, Digit, TenKH, CMND, Company, EMail, Address, CarKind, IDPart,
                   DateStart, DateEnd, Note, Amount, ChargesAmount, Status, Account, Images, DayUnLimit)
                   values (@p0, 7, @p1, getdate(), @p2, N'Khách thử', '', @p3, '', @p4, '', @p5, @p6, @p7, '', '300000', '0', 1, 'test', '', @p6)",
                rowId, card, "51A" + key.Substring(0, 5), company, address, partId, dateEnd.Date.AddDays(-30), dateEnd.Date.AddHours(23).AddMinutes(59).AddSeconds(59));
        }

        /// <summary>
        /// Finds the named button anywhere under the form and raises its Click as a user would.
        /// </summary>
        static void Click(Control form, string button) => Screens.Find<Button>(form, button).PerformClick();

        /// <summary>Clicks, answering Yes to each message box the click opens.</summary>
        static void ClickAnsweringYes(Control form, string button) => Screens.Answer(DialogResult.Yes, () => Click(form, button));

        /// <summary>
        /// Sets the first cell of every row to true; the renewal test ticks the rows this way
        /// before each renewal click.
        /// </summary>
        static void TickAll(DataGridView grid)
        {
            foreach (DataGridViewRow row in grid.Rows) row.Cells[0].Value = true;
        }

        /// <summary>
        /// Returns the card's newest ticket row by RowID. The card must have at least one row, or
        /// Rows[0] throws.
        /// </summary>
        DataRow Latest(string card) => Screens.Query("select top 1 * from TicketMonth where ID = @p0 order by RowID desc", card).Rows[0];

        [Fact]
        public void Renewal_ByDaysThenUpToADate_AddsTicketRowsAndLogRows()
        {
            string card = Card("GH");
            DateTime end = DateTime.Today.AddDays(2);
            Ticket(card, end, address: "12 Lê Lợi");
            using (var form = new MonthlyTicketRenewalForm())
            {
                form.Show();
                form.ReceiveCardCode(card);
                // With 5 in textBoxHH, the search behind btTimHH is expected to list this ticket,
                // which ends in two days, as the grid's single row.
                Screens.Find<TextBox>(form, "textBoxHH").Text = "5";
                Click(form, "btTimHH");
                var grid = Screens.Find<DataGridView>(form, "gridViewDT");
                Assert.Equal(1, grid.Rows.Count);
                // The list's export puts the address, the amount and the start date under their headers,
                // and the lock state as text.
                string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gia-han-" + key + ".xlsx");
                // Screens.Answer is handed the path that XlsxCells reads next, and the list it
                // returns must be empty, so the export is expected to show no message.
                Assert.Empty(Screens.Answer(DialogResult.OK, () => Click(form, "btExcelTTGH"), path));
                var cells = XlsxCells.Read(path);
                // Row 3 holds the headers and row 4 holds the ticket. The start date is expected
                // as day/month/year with a 00:00 time, 30 days before end.
                Assert.Equal(new[] { "Địa Chỉ", "Tiền Thu", "Ngày Đăng Ký", "12 Lê Lợi", "300000", end.AddDays(-30).ToString("dd/MM/yyyy 00:00") },
                    new[] { cells["I3"], cells["J3"], cells["K3"], cells["I4"], cells["J4"], cells["K4"] });
                Assert.NotEqual(DocumentFormat.OpenXml.Spreadsheet.CellValues.Number, XlsxCells.ReadSheet(path).Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>().Single(c => c.CellReference == "B4").DataType.Value);
                System.IO.File.Delete(path);
                // Each renewal searches again; without the day limit the renewed ticket stays listed.
                Screens.Find<TextBox>(form, "textBoxHH").Text = "";

                TickAll(grid);
                // Renewing by 30 days moves the end from end to end + 30. With end two days away,
                // that is 32 days from today.
                Screens.Find<TextBox>(form, "tbAddMonth").Text = "30";
                ClickAnsweringYes(form, "btGiaHanDonThang");
                Assert.Equal(end.AddDays(30), Convert.ToDateTime(Latest(card)["DateEnd"]).Date);

                TickAll(grid);
                // target is 75 days after the first end, which is 45 days after the end the first
                // renewal set.
                DateTime target = end.AddDays(75);
                Screens.Find<DateTimePicker>(form, "comNgayHetHanDT").Value = target;
                ClickAnsweringYes(form, "btGiaHanTNgay");
                DataRow latest = Latest(card);
                Assert.Equal(target, Convert.ToDateTime(latest["DateEnd"]).Date);
                // The new row starts at end + 31, the day after the renewed end of end + 30, so a
                // renewal up to a date starts where the newest ticket stops.
                Assert.Equal(end.AddDays(31), Convert.ToDateTime(latest["DateStart"]).Date);
            }
            // One log row per renewal, read after the form has been disposed.
            Assert.Equal(2, Screens.Query("select * from TicketLog where ID = @p0 and ProcessType = N'Gia hạn vé tháng'", card).Rows.Count);
        }

        [Fact]
        public void ManagementScreen_UpdatesASelectedTicketsCustomer_AndKeepsItsType()
        {
            string card = Card("ED");
            Ticket(card, DateTime.Today.AddDays(20));
            // Screens.Open shows the screen. No search button is clicked, so typing into txtSearch
            // by itself has to filter the grid.
            var form = Screens.Open(new MonthlyTicketManagementForm(new UserCar { NameUser = "test" }));
            try
            {
                Screens.Find<TextBox>(form, "txtSearch").Text = card;
                var grid = Screens.Find<DataGridView>(form, "gridTickets");
                // CurrentCell goes to the row's first visible cell, because WinForms refuses a
                // hidden cell as the current one.
                grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Screens.Find<TextBox>(Screens.Find<MonthlyTicketEditorControl>(form, "editEditor"), "txtCustomer").Text = "Khách mới";
                // The update is expected to show exactly this one confirmation.
                Assert.Equal(new[] { "Đã cập nhật vé tháng." }, Screens.Answer(DialogResult.OK, () => Click(form, "btnUpdate")));
            }
            finally
            {
                Screens.Close(form);
            }
            DataRow latest = Latest(card);
            Assert.Equal("Khách mới", latest["TenKH"].ToString());
            // The part is compared as text. Editing only the customer must leave the ticket's part
            // unchanged.
            Assert.Equal(partId.ToString(), latest["IDPart"].ToString());
            Assert.Equal(1, Screens.Query("select * from TicketLog where ID = @p0 and ProcessType = N'Chỉnh sửa vé tháng'", card).Rows.Count);
        }

        [Fact]
        public void ManagementScreen_UpdatesTheShownTicket_WhenTheNextChosenCannotBeLoaded()
        {
            string shown = Card("EA"), lost = Card("EB");
            Ticket(shown, DateTime.Today.AddDays(20));
            Ticket(lost, DateTime.Today.AddDays(20));
            // The lost ticket's RowID is kept here so the final check reads that exact row,
            // whatever rows the update writes.
            object lostRow = Latest(lost)["RowID"];
            var form = Screens.Open(new MonthlyTicketManagementForm(new UserCar { NameUser = "test" }));
            try
            {
                // key is part of both card codes, so this search lists both tickets.
                Screens.Find<TextBox>(form, "txtSearch").Text = key;
                var grid = Screens.Find<DataGridView>(form, "gridTickets");
                // Selects the grid row whose bound id column equals the card, at its first visible
                // cell.
                Action<string> choose = card => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>()
                    .Single(r => ((DataRowView)r.DataBoundItem).Row["id"].ToString() == card).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                choose(shown);
                // Another desk reports the second card lost while this list still shows it.
                Exec("update TicketMonth set Status = 3 where ID = @p0", lost);
                // The lost ticket's status changed after the list was filled. Choosing it now is
                // expected not to load it, so the editor still holds the shown ticket.
                choose(lost);
                Screens.Find<TextBox>(Screens.Find<MonthlyTicketEditorControl>(form, "editEditor"), "txtCustomer").Text = "Khách mới";
                Assert.Equal(new[] { "Đã cập nhật vé tháng." }, Screens.Answer(DialogResult.OK, () => Click(form, "btnUpdate")));
            }
            finally
            {
                Screens.Close(form);
            }
            DataRow untouched = Screens.Query("select * from TicketMonth where RowID = @p0", lostRow).Rows[0];
            // The lost ticket keeps its card code, its original customer and status 3.
            Assert.Equal(new[] { lost, "Khách thử", "3" }, new[] { "ID", "TenKH", "Status" }.Select(c => untouched[c].ToString()));
            Assert.Equal("Khách mới", Latest(shown)["TenKH"].ToString());
        }

        [Fact]
        public void ManagementScreen_FindsATicketByACompanyNameWithAPercentSign()
        {
            string card = Card("CT");
            // The company name holds a percent sign, which in a SQL LIKE pattern stands for any
            // run of characters. It also holds key, so only this ticket can match.
            Ticket(card, DateTime.Today.AddDays(20), "Công ty 100% vốn " + key);
            var form = Screens.Open(new MonthlyTicketManagementForm(new UserCar { NameUser = "test" }));
            try
            {
                Screens.Find<TextBox>(form, "txtSearch").Text = "100% vốn " + key;
                // The search must list exactly this card, matching the percent sign as a plain
                // character.
                Assert.Equal(new[] { card }, Screens.Rows(Screens.Find<DataGridView>(form, "gridTickets")).Select(r => r["id"].ToString()));
            }
            finally
            {
                Screens.Close(form);
            }
        }

        [Fact]
        public void LostCard_MovesTheTicketOntoAFreeCardOnly()
        {
            string old = Card("OLD"), free = Card("FREE"), taken = Card("USED");
            Ticket(old, DateTime.Today.AddDays(20));
            Ticket(taken, DateTime.Today.AddDays(20));
            // The lost-card fee is read from SetCard's first row and written back in finally,
            // because the update below sets LostCard on every SetCard row.
            object fee = Screens.Query("select LostCard from SetCard").Rows[0][0];
            Exec("update SetCard set LostCard = 50000");
            try
            {
                using (var form = new MonthlyTicketLostCardForm(new UserCar { NameUser = "test" }))
                {
                    form.Show();
                    Screens.Find<TextBox>(form, "textBoxTimVT").Text = old;
                    Click(form, "buttonTimVT");
                    var grid = Screens.Find<DataGridView>(form, "gridViewMatThe");
                    Assert.Equal(1, grid.Rows.Count);
                    grid.Rows[0].Selected = true;

                    // A card that another ticket holds, and the lost card itself, are refused.
                    foreach (string refused in new[] { taken, old })
                    {
                        // ReceiveCardCode feeds in a code as a card reader would. Both the card of
                        // another live ticket and the lost card itself must bring up the refusal
                        // text in labelX79.
                        form.ReceiveCardCode(refused);
                        Assert.Contains("đã gắn với một vé tháng khác", Screens.Find<Control>(form, "labelX79").Text);
                        ClickAnsweringYes(form, "btCapNhatVT");
                        // Clicking update anyway must leave the ticket under the old code.
                        Assert.Equal(old, Latest(old)["ID"].ToString());
                    }

                    form.ReceiveCardCode(free);
                    Assert.StartsWith("Thẻ sẵn sàng", Screens.Find<Control>(form, "labelX79").Text);
                    ClickAnsweringYes(form, "btCapNhatVT");
                    // The selected grid row now shows the free card in its IDMT column.
                    Assert.Equal(free, grid.Rows[0].Cells["IDMT"].Value.ToString());
                }
                // The ticket is moved rather than copied, so no row stays under the old code.
                Assert.Equal(0, Screens.Query("select * from TicketMonth where ID = @p0", old).Rows.Count);
                Assert.Equal("1", Latest(free)["Status"].ToString());
                // The old card is released in SmartCard, and its Using flag reads back as False.
                Assert.Equal("False", Screens.Query("select [Using] from SmartCard where ID = @p0", old).Rows[0][0].ToString());
                DataRow log = Screens.Query("select * from TicketLog where ID = @p0", free).Rows.Cast<DataRow>().Single();
                Assert.Equal("Mất thẻ tháng / Đổi mã thẻ", log["ProcessType"].ToString());
                // The single log row under the new code carries the 50000 fee set above.
                Assert.Equal("50000", log["Amount"].ToString());
            }
            finally
            {
                Exec("update SetCard set LostCard = @p0", fee);
            }
        }

        [Fact]
        public void GroupScreen_CountsTicketsByCompanyAndShowsAGroupsTickets()
        {
            // These cards are left out of SmartCard, because only their tickets are needed.
            string company = "Cty " + key, a = Card("GA", false), b = Card("GB", false), none = Card("GN", false);
            Ticket(a, DateTime.Today.AddDays(10), company, "A1");
            // b's company has spaces on both sides and is still expected to fall into the same
            // group as a.
            Ticket(b, DateTime.Today.AddDays(10), " " + company + " ", "A2");
            // A ticket with an empty company is expected under the group named Chưa cập nhật.
            Ticket(none, DateTime.Today.AddDays(10), "", "A1");
            using (var form = new MonthlyTicketGroupManagementForm())
            {
                form.Show();
                var groups = Screens.Find<DataGridView>(form, "GridDsCty");
                var tickets = Screens.Find<DataGridView>(form, "gridvtcompany");
                // group finds the one company row by its first cell. shown lists the card codes
                // from the second column of the ticket grid.
                Func<string, DataGridViewRow> group = name => groups.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == name);
                Func<string[]> shown = () => tickets.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();

                // The count column reads 2, for a and b.
                Assert.Equal("2", group(company).Cells[1].Value.ToString());
                group(company).Selected = true;
                // Selecting a group row fills the ticket grid with that group's tickets; their
                // order is ignored.
                Assert.Equal(new[] { a, b }, shown().OrderBy(c => c));
                Assert.Contains(company + " (2 vé)", Screens.Find<Control>(form, "groupPanel17").Text);

                group("Chưa cập nhật").Selected = true;
                Assert.Contains(none, shown());
                Assert.DoesNotContain(a, shown());
            }
        }
    }
}
