/*
 * Runs ExcelFileController's report writers and GridExcelExporter.ExportReport, saves each
 * workbook to a per-test temp folder, and reads it back with XlsxCells to check titles, headers,
 * totals and detail rows at fixed cell references. Most tests build their DataSet by hand. The
 * monthly-ticket export test instead inserts a TicketMonth row through Screens.Query, exports
 * TicketMonthProcess.getExportList, and deletes the row in finally. Two tests also check the sheet
 * XML through OpenXml types: column width ranges must not overlap, and row indexes must be unique
 * and ascending.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;

namespace LorveLio.Tests
{
    public class ExcelReportTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder keeps each test instance's output apart.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "lorvelio-excel-" + Guid.NewGuid().ToString("N"));

        public ExcelReportTests() { Directory.CreateDirectory(folder); }

        /// <summary>
        /// Deletes recursively, so every workbook written by the test goes with the folder.
        /// </summary>
        public void Dispose() { Directory.Delete(folder, true); }

        [Fact]
        public void XeChuaRa_WritesTitleSummaryTotalAndBothDetailLists()
        {
            DataTable cars = new DataTable();
            // TIMESTART is the only DateTime column, so D12 and F15 show the report's own date
            // format.
            foreach (string column in new[] { "IDTICKETMONTH", "sttthe", "id", "TIMESTART", "digit", "loaixe", "idin", "computer", "name", "company" })
                cars.Columns.Add(column, column == "TIMESTART" ? typeof(DateTime) : typeof(string));
            // An empty IDTICKETMONTH puts this row in the casual list (XE VÃNG LAI). The next
            // row's "7" puts it in the monthly list (XE THÁNG), the only list that shows name and
            // company.
            cars.Rows.Add("", "12", "0001234567", new DateTime(2026, 12, 18, 7, 30, 0), "59A-12345", "Ô tô", "nv1", "MAY1", "", "");
            cars.Rows.Add("7", "3", "0007654321", new DateTime(2026, 12, 18, 8, 5, 0), "77N9-8618", "Xe máy", "nv2", "MAY2", "Lê Văn A", "Công ty B");
            DataTable summary = new DataTable();
            summary.Columns.Add("name");
            summary.Columns.Add("ra");
            summary.Rows.Add("Ô tô", "1");
            summary.Rows.Add("Xe máy", "1");
            // The total row is passed in as data. The header sits on row 5, so the three summary
            // rows fill rows 6 to 8 and "Tổng" is expected at row 8.
            summary.Rows.Add("Tổng", "2");
            DataSet data = new DataSet();
            data.Tables.Add(cars);
            data.Tables.Add(summary);
            string path = Path.Combine(folder, "xe-chua-ra.xlsx");

            ExcelFileController.Excel_XeChuaRa(data, "18/12/2026 00:00", "18/12/2026 23:59", path);

            Dictionary<string, string> cells = XlsxCells.Read(path);
            Assert.Equal("THÔNG KÊ XE TỒN", cells["A1"]);
            Assert.Equal("TỪ 18/12/2026 00:00 ĐẾN 18/12/2026 23:59", cells["A3"]);
            Assert.Equal(new[] { "LOẠI XE", "LƯỢNG XE TỒN" }, new[] { cells["B5"], cells["C5"] });
            Assert.Equal(new[] { "Tổng", "2" }, new[] { cells["B8"], cells["C8"] });
            Assert.Equal(new[] { "CHI TIẾT", "XE VÃNG LAI", "STT THẺ" }, new[] { cells["A9"], cells["A10"], cells["B11"] });
            // Each detail list numbers its rows from 1 in column A. The casual list's only row is
            // row 12.
            Assert.Equal(new[] { "1", "12", "0001234567", "18/12/2026 07:30", "59A-12345", "Ô tô", "nv1", "MAY1" },
                new[] { cells["A12"], cells["B12"], cells["C12"], cells["D12"], cells["E12"], cells["F12"], cells["G12"], cells["H12"] });
            // With one casual row at 12, the monthly heading comes at 13, its column header at 14
            // and its first row at 15.
            Assert.Equal("XE THÁNG", cells["A13"]);
            Assert.Equal(new[] { "1", "3", "Lê Văn A", "Công ty B", "0007654321", "18/12/2026 08:05", "77N9-8618", "Xe máy", "nv2", "MAY2" },
                new[] { cells["A15"], cells["B15"], cells["C15"], cells["D15"], cells["E15"], cells["F15"], cells["G15"], cells["H15"], cells["I15"], cells["J15"] });
        }

        [Fact]
        public void MonthlyTicketList_WritesTheStatusAccountAndImageUnderTheirHeaders()
        {
            // "XT" plus six random hex characters makes a card ID that the test can find by value
            // among the exported rows.
            string card = "XT" + Screens.Key(6);
            // RowID is taken from a GUID hash in the range 800,000,000 to 899,999,999, so repeated
            // runs rarely collide.
            Screens.Query(@"insert into TicketMonth (RowID, STT, ID, ProcessDate, Digit, TenKH, CMND, Company, EMail, Address, CarKind, IDPart,
                    DateStart, DateEnd, Note, Amount, ChargesAmount, Status, Account, Images, DayUnLimit)
                    values (@p0, 1, @p1, '2026-12-01', '51A99999', N'Khách xuất', '', '', '', '', '', 1, '2026-12-01', '2026-12-31', '', '300000', '50000', 1, 'nvxuat', 'anh.jpg', '2026-12-31')",
                800000000 + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000, card);
            // The finally block deletes the inserted row even when the export or an assert fails.
            try
            {
                string path = Path.Combine(folder, "ve-thang.xlsx");
                // getExportList returns every monthly ticket in the database, so this row's
                // position in the sheet is not known in advance.
                ExcelFileController.Excel_ExportVeThang("DANH SÁCH VÉ THÁNG", TicketMonthProcess.getExportList(), path);

                Dictionary<string, string> cells = XlsxCells.Read(path);
                // Finds the single cell in column C whose text is the card, then drops the column
                // letter to get its row. For example, key "C23" gives row "23". Single throws if
                // the card appears twice or not at all.
                string row = cells.Single(c => c.Key.StartsWith("C") && c.Value == card).Key.Substring(1);
                // The headers sit on row 10 in N to Q. The amount comes back as "300000",
                // unformatted, and the status as "1".
                Assert.Equal(new[] { "Đã Thu", "Trạng Thái", "Tài Khoản", "Hình Ảnh", "300000", "1", "nvxuat", "anh.jpg" },
                    new[] { cells["N10"], cells["O10"], cells["P10"], cells["Q10"], cells["N" + row], cells["O" + row], cells["P" + row], cells["Q" + row] });
            }
            finally
            {
                Screens.Query("delete from TicketMonth where ID = @p0", card);
            }
        }

        [Fact]
        public void ThongKeTQ_WritesColumnWidthsThatDoNotOverlap()
        {
            DataTable types = new DataTable();
            foreach (string column in new[] { "name", "xevao", "xera", "xeton", "tien", "xemt", "tienmt" })
                types.Columns.Add(column);
            types.Rows.Add("Ô tô", "3", "2", "1", "30000", "0", "0");
            DataSet data = new DataSet();
            data.Tables.Add(types);
            string path = Path.Combine(folder, "tong-quat.xlsx");

            ExcelFileController.Excel_ThongKeTQ("BÁO CÁO TỔNG QUÁT DOANH THU", "NGÀY 18/12/2026", data, null, path);

            // Sorts the Column elements by Min and requires each one to start after the previous
            // one's Max. For example, ranges 1-2 then 3-3 pass, while 1-3 then 3-5 fail.
            List<Column> columns = XlsxCells.ReadSheet(path).Descendants<Column>().OrderBy(c => c.Min.Value).ToList();
            for (int i = 1; i < columns.Count; i++)
                Assert.True(columns[i].Min.Value > columns[i - 1].Max.Value, "columns " + columns[i - 1].Min + "-" + columns[i - 1].Max + " and " + columns[i].Min + "-" + columns[i].Max + " overlap");
            Dictionary<string, string> cells = XlsxCells.Read(path);
            // Column E shows the amount as "30000", without separators.
            Assert.Equal(new[] { "Ô tô", "30000" }, new[] { cells["A7"], cells["E7"] });
        }

        [Fact]
        public void ThongKeCT_WritesEachRowOnceWithMonthlyAndCasualTotals()
        {
            DataTable cars = new DataTable();
            foreach (string column in new[] { "STT", "ID", "DIGIT", "TIMESTART", "TIMEEND", "IDPART", "COST", "MATTHE", "IDOUT", "IDIN", "ACCOUNT", "IDTICKETMONTH", "SUBDATE", "NAME", "COMPANY" })
                cars.Columns.Add(column, column.StartsWith("TIME") ? typeof(DateTime) : typeof(string));
            // The first row has IDTICKETMONTH "7" and cost 0, so it falls in the monthly section.
            // The second row has an empty value and cost 15000, so it goes in the casual section.
            cars.Rows.Add("1", "0007654321", "77N9-8618", new DateTime(2026, 12, 18, 7, 0, 0), new DateTime(2026, 12, 18, 9, 0, 0), "1", "0", "0", "nv2", "nv2", "admin", "7", "2H0", "Lê Văn A", "Công ty B");
            cars.Rows.Add("2", "0001234567", "59A-12345", new DateTime(2026, 12, 18, 7, 30, 0), new DateTime(2026, 12, 18, 9, 0, 0), "1", "15000", "0", "nv1", "nv1", "admin", "", "1H30", "", "");
            DataTable parts = new DataTable();
            parts.Columns.Add("idpart");
            parts.Columns.Add("name");
            parts.Rows.Add("1", "Ô tô");
            DataSet data = new DataSet();
            data.Tables.Add(cars);
            data.Tables.Add(parts);
            string path = Path.Combine(folder, "chi-tiet.xlsx");

            ExcelFileController.Excel_ThongKeCT("BÁO CÁO CHI TIẾT", "NGÀY 18/12/2026", path, data, 0);

            // Takes each Row element's RowIndex in document order. A repeated or out-of-order
            // index makes the list differ from its distinct sorted copy.
            List<uint> rows = XlsxCells.ReadSheet(path).Descendants<Row>().Select(r => r.RowIndex.Value).ToList();
            Assert.Equal(rows.Distinct().OrderBy(r => r), rows);
            Dictionary<string, string> cells = XlsxCells.Read(path);
            // Monthly section: the part name on row 8, the row on 9 and its total on 10, with 0 in
            // I.
            Assert.Equal(new[] { "Ô tô", "Lê Văn A", "TỔNG CỘNG", "0" }, new[] { cells["A8"], cells["C9"], cells["A10"], cells["I10"] });
            // Casual section: the part on row 14, the row on 15 and its total on 16. The grand
            // total on row 17 is 0 + 15000 = 15000.
            Assert.Equal(new[] { "Ô tô", "59A-12345", "15000", "TỔNG CỘNG", "15000", "TIỀN THU TỔNG CỘNG", "15000" },
                new[] { cells["A14"], cells["C15"], cells["G15"], cells["A16"], cells["G16"], cells["A17"], cells["G17"] });
        }

        [Fact]
        public void GridExportReport_WritesTitleSummaryHeaderAndShownRows()
        {
            // With AllowUserToAddRows off the grid has no trailing new-row placeholder, so it
            // holds exactly the two rows added.
            using (DataGridView grid = new DataGridView { AllowUserToAddRows = false })
            {
                grid.Columns.Add("digit", "Biển số");
                grid.Columns.Add("amount", "Số tiền");
                grid.Columns.Add("hidden", "Ẩn");
                // A hidden column must not be exported; the assert on C6 checks for its absence.
                grid.Columns["hidden"].Visible = false;
                // The amounts are decimals, and B7 and B8 expect them written without separators.
                grid.Rows.Add("59A-12345", 1500000m, "x");
                grid.Rows.Add("77N9-8618", 250000m, "y");
                string path = Path.Combine(folder, "grid.xlsx");

                // Each summary pair becomes a label and value on row 4, between the subtitle on
                // row 2 and the grid header on row 6.
                GridExcelExporter.ExportReport(grid, path, "Chi tiết", "TRA CỨU VÀO RA VÉ THÁNG", "Từ 01/12/2026 00:00 đến 18/12/2026 23:59",
                    new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("Số lượt", "2") });

                Dictionary<string, string> cells = XlsxCells.Read(path);
                Assert.Equal("TRA CỨU VÀO RA VÉ THÁNG", cells["A1"]);
                Assert.Equal("Từ 01/12/2026 00:00 đến 18/12/2026 23:59", cells["A2"]);
                Assert.Equal(new[] { "Số lượt", "2" }, new[] { cells["A4"], cells["B4"] });
                Assert.Equal(new[] { "Biển số", "Số tiền" }, new[] { cells["A6"], cells["B6"] });
                Assert.Equal(new[] { "59A-12345", "1500000", "77N9-8618", "250000" }, new[] { cells["A7"], cells["B7"], cells["A8"], cells["B8"] });
                Assert.False(cells.ContainsKey("C6"));
            }
        }
    }
}
