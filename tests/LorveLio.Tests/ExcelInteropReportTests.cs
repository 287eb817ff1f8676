/*
 * Checks how ExcelController.Excel_ThongKeCTVT lays out a monthly-ticket renewal report: a summary
 * table with one row per company and a grand total, then a detail block for each company listing
 * its renewals. Each test instance makes its own temp folder and points EXCEL_OUTPUT_DIR at it.
 * The report is read back from Book1.xlsx in that folder through XlsxCells.Read, which gives cell
 * text keyed by references such as "A1". Dispose clears the variable and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Xunit;

namespace LorveLio.Tests
{
    /// <summary>
    /// An ExcelController report through the Excel stand-in (stubs/Excel): shown workbooks are
    /// written to the folder EXCEL_OUTPUT_DIR names.
    /// </summary>
    public class ExcelInteropReportTests : IDisposable
    {
        /// <summary>
        /// The GUID suffix gives each instance its own folder, so two tests cannot read each
        /// other's Book1.xlsx.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "lorvelio-interop-" + Guid.NewGuid().ToString("N"));

        public ExcelInteropReportTests()
        {
            Directory.CreateDirectory(folder);
            // The environment variable is process-wide, so it points at this folder until Dispose
            // clears it.
            Environment.SetEnvironmentVariable("EXCEL_OUTPUT_DIR", folder);
        }

        public void Dispose()
        {
            // Cleared so later code in the process does not inherit a path to a folder that is
            // about to be deleted.
            Environment.SetEnvironmentVariable("EXCEL_OUTPUT_DIR", null);
            // The recursive flag removes the written workbook too; a non-recursive Delete throws
            // on a folder that is not empty.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ThongKeCTVT_ShowsTitleCompaniesTotalAndRenewalsByCompany()
        {
            DataTable companies = new DataTable();
            companies.Columns.Add("company");
            companies.Columns.Add("soluong");
            companies.Columns.Add("tien");
            companies.Rows.Add("Công ty B", "1", "1500000");
            companies.Rows.Add("Công ty C", "1", "300000");
            DataTable renewals = new DataTable();
            foreach (string column in new[] { "company", "Row", "stt", "id", "digit", "tenkh", "part", "amount" })
                renewals.Columns.Add(column);
            // These two columns are typed DateTime so the report formats them itself, giving the
            // "dd/MM/yyyy HH:mm" text asserted in H15 and I15.
            renewals.Columns.Add("DateStart", typeof(DateTime));
            renewals.Columns.Add("DateEnd", typeof(DateTime));
            // The company C row is added first, yet the asserts expect B's block at row 14 and C's
            // at row 16, the same order as the companies table.
            renewals.Rows.Add("Công ty C", "2", "5", "0F0E0D0C", "77N9-8618", "Trần Thị C", "Xe máy", "300000", new DateTime(2026, 12, 2), new DateTime(2027, 1, 1));
            renewals.Rows.Add("Công ty B", "1", "12", "0A1B2C3D", "59A-12345", "Lê Văn A", "Ô tô", "1500000", new DateTime(2026, 12, 1), new DateTime(2026, 12, 31, 23, 59, 0));
            DataSet data = new DataSet();
            data.Tables.Add(companies);
            data.Tables.Add(renewals);

            // The expected total comes from the summary table: 1 + 1 = 2 renewals and 1,500,000 +
            // 300,000 = 1,800,000. The plain-string amounts come back with thousand separators.
            ExcelController.Excel_ThongKeCTVT("THỐNG KÊ GIA HẠN VÉ THÁNG", "TỪ 01/12/2026 ĐẾN 18/12/2026", "", data);

            Dictionary<string, string> cells = XlsxCells.Read(Path.Combine(folder, "Book1.xlsx"));
            // Only a prefix is checked, because A1 holds the title followed by a space and more
            // text.
            Assert.StartsWith("THỐNG KÊ GIA HẠN VÉ THÁNG ", cells["A1"]);
            Assert.Equal("TỪ 01/12/2026 ĐẾN 18/12/2026", cells["A3"]);
            Assert.Equal(new[] { "CÔNG TY", "SỐ LƯỢNG", "TIỀN THU" }, new[] { cells["A6"], cells["B6"], cells["C6"] });
            Assert.Equal(new[] { "Công ty B", "1", "1,500,000" }, new[] { cells["A7"], cells["B7"], cells["C7"] });
            // The two company rows fill rows 7 and 8, so the total lands on row 9.
            Assert.Equal(new[] { "TỔNG CỘNG", "2", "1,800,000" }, new[] { cells["A9"], cells["B9"], cells["C9"] });
            Assert.Equal(new[] { "CHI TIẾT", "STT", "NGÀY HẾT HẠN" }, new[] { cells["A10"], cells["A12"], cells["I12"] });
            // A company's block heading carries that company's count in F and its amount in G.
            Assert.Equal(new[] { "Công ty B", "1", "1,500,000" }, new[] { cells["A14"], cells["F14"], cells["G14"] });
            Assert.Equal(new[] { "1", "12", "0A1B2C3D", "59A-12345", "Lê Văn A", "Ô tô", "1,500,000", "01/12/2026 00:00", "31/12/2026 23:59" },
                new[] { cells["A15"], cells["B15"], cells["C15"], cells["D15"], cells["E15"], cells["F15"], cells["G15"], cells["H15"], cells["I15"] });
            // C17 holds the card ID of C's only renewal, one row below C's heading at row 16.
            Assert.Equal(new[] { "Công ty C", "0F0E0D0C" }, new[] { cells["A16"], cells["C17"] });
        }
    }
}
