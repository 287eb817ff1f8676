/*
 * Opens the management and import screens with Screens.Open, finds their controls by name, presses
 * buttons while Screens.Answer collects the messages, and checks the resulting rows. Every test
 * closes its screen and deletes its rows in finally. The Screens collection keeps these tests from
 * running in parallel with each other under xUnit. The two import tests set a ControlContext so
 * that the worker's reports run on the form's thread. They then pump messages until the pressed
 * button is enabled again.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LorveLio.C.Controller;
using Xunit;
using Xlsx = DocumentFormat.OpenXml.Spreadsheet;

namespace LorveLio.Tests
{
    /// <summary>
    /// The directory screens ModernMainForm opens (vehicle types, invoice settings), driven through
    /// their own controls on the stand-in database.
    /// </summary>
    [Collection("Screens")]
    public class ManagementScreenTests
    {
        [Fact]
        public void VehicleType_IsAddedAndASecondOfTheSameNameRefused()
        {
            string name = "Loại " + Screens.Key();
            VehicleTypeManagementForm form = Screens.Open(new VehicleTypeManagementForm());
            string id = null;
            try
            {
                Screens.Find<Button>(form, "btnNew").PerformClick();
                // btnNew fills the code box with the next id. It is kept for cleanup and for the
                // row check below.
                id = Screens.Find<TextBox>(form, "txtId").Text;
                Screens.Find<TextBox>(form, "txtName").Text = name;
                Screens.Find<TextBox>(form, "txtSign").Text = Screens.Key(4);
                Screens.Find<TextBox>(form, "txtAmount").Text = "150000";
                Screens.Find<TextBox>(form, "txtLimit").Text = "6000";
                Button save = Screens.Find<Button>(form, "btnSave");
                Assert.Equal(new[] { "Đã thêm loại xe." }, Screens.Answer(DialogResult.OK, save.PerformClick));
                DataRow added = Screens.Rows(Screens.Find<DataGridView>(form, "gridVehicleTypes")).Single(r => r["name"].ToString() == name);
                Assert.Equal(new[] { id, "150000", "6000" }, new[] { "id", "amount", "limit" }.Select(c => added[c].ToString()));

                // A second type with the same name but a new sign must be refused, leaving one row
                // with that name.
                Screens.Find<Button>(form, "btnNew").PerformClick();
                Screens.Find<TextBox>(form, "txtName").Text = name;
                Screens.Find<TextBox>(form, "txtSign").Text = Screens.Key(4);
                Assert.Equal(new[] { "Tên loại xe đã tồn tại." }, Screens.Answer(DialogResult.OK, save.PerformClick));
                Assert.Single(PartProcess.getPart().Rows.Cast<DataRow>(), r => r["name"].ToString() == name);
            }
            finally
            {
                Screens.Close(form);
                if (!string.IsNullOrEmpty(id)) Screens.DeletePart(id);
            }
        }

        // The rows stand where btn_open puts the sheet it reads (ReadXlsxFile): number, card code, kind.
        // A code shorter than 8 characters is stored padded with zeros, and is a duplicate the second time.
        [Fact]
        public void ImportVehicleCards_StoresEachRowOfTheSheetAndRefusesItTheSecondTime()
        {
            // Six characters padded with "00" reach the eight the import pads to. The number
            // derived from the card lies between 800000000 and 889999999.
            string code = Screens.Key(6), card = "00" + code;
            int number = 800000000 + System.Math.Abs(card.GetHashCode()) % 90000000;
            LorveLio.V.FormImport form = Screens.Open(new LorveLio.V.FormImport(LorveLio.V.FormImport.ImportMode.VehicleCard));
            // The worker reports back to the screen's thread, as on the program's UI thread (Mono's
            // own context posts to the thread that first made one, here maybe another test's).
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new ControlContext(form));
            try
            {
                DataTable sheet = new DataTable();
                // Fills GridImport with the sheet's columns directly, in place of choosing a file.
                foreach (string column in new[] { "STT", "Mã thẻ", "Loại thẻ" }) sheet.Columns.Add(column);
                sheet.Rows.Add(number.ToString(), code, "1");
                GridViewPerformance.Bind(Screens.Find<DataGridView>(form, "GridImport"), sheet);
                Button import = Screens.Find<Button>(form, "btn_Import");
                // The same row is imported twice. The first run succeeds, and the second names its
                // number as a duplicate id.
                foreach (string expected in new[] { "Import Thành Công!", "STT lỗi :" + number + "Trùng ID | " })
                {
                    List<string> shown = Screens.Answer(DialogResult.OK, () =>
                    {
                        import.PerformClick();
                        // Waits up to 1500 × 20 ms, 30 seconds, for the button to come back
                        // enabled. Meanwhile DoEvents runs the callbacks the worker posts, and
                        // those callbacks raise the messages collected here.
                        for (int i = 0; i < 1500 && !import.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    });
                    Assert.Equal(new[] { expected }, shown);
                }
                // The padded code holds one row, whose identify is the sheet's number.
                DataTable stored = UsingSql.GetQuery("select identify, [using] from smartcard where id = N'" + card + "'");
                Assert.Equal(number.ToString(), stored.Rows.Cast<DataRow>().Single()["identify"].ToString());
            }
            finally
            {
                Screens.Close(form);
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                UsingSql.Proccess("delete from smartcard where id = N'" + card + "'");
            }
        }

        // The template the build puts in File/ beside the program ("TẢI FILE MẪU" hands it out), three
        // rows filled in under its header as Excel writes them (an empty cell left out, a word typed past
        // the last column), chosen with "CHỌN FILE EXCEL" and stored by "BẮT ĐẦU IMPORT"; the third,
        // whose "Mã Xe" the database refuses, is named in the message.
        [Fact]
        public void ImportMonthlyTickets_FromTheTemplateStoresTheGoodRowsAndNamesARefusedOne()
        {
            // Columns in the order of the select below. The third row's "XM" stands where the
            // numeric IDPart goes.
            string key = Screens.Key(6);
            string[][] rows = { new[] { "1", key + "01", "29A-" + key, "Khách A", "Công ty A", "Honda", "1", "2026-01-01", "2026-01-31", "Ghi chú A", "150000" },
                                new[] { "2", key + "02", "30B-" + key, "Khách B", "Công ty B", "Yamaha", "2", "2026-02-01", "2026-02-28", "", "200000" },
                                new[] { "3", key + "03", "31C-" + key, "Khách C", "Công ty C", "Vespa", "XM", "2026-03-01", "2026-03-31", "", "100000" } };
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), key + ".xlsx");
            // The template is copied, so the original beside the program stays unchanged.
            System.IO.File.Copy(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "File", "filevt.xlsx"), path);
            using (var document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(path, true))
            {
                var sheet = document.WorkbookPart.WorksheetParts.Single().Worksheet.GetFirstChild<Xlsx.SheetData>();
                // Each value goes in a cell referenced like "A2", starting at row 2 under the
                // header. Empty values are left out, as Excel leaves out empty cells.
                for (int i = 0; i < rows.Length; i++)
                    sheet.Append(new Xlsx.Row(rows[i].Select((v, c) => new Xlsx.Cell { CellReference = (char)('A' + c) + (i + 2).ToString(), DataType = Xlsx.CellValues.String, CellValue = new Xlsx.CellValue(v) })
                        .Where(cell => cell.CellValue.Text != "")) { RowIndex = (uint)i + 2 });
                // A word typed one column past the template's last column, K, on the first data
                // row.
                sheet.Elements<Xlsx.Row>().Single(r => r.RowIndex == 2).Append(new Xlsx.Cell { CellReference = "L2", DataType = Xlsx.CellValues.String, CellValue = new Xlsx.CellValue("ghi thêm") });
            }
            LorveLio.V.FormImport form = Screens.Open(new LorveLio.V.FormImport(LorveLio.V.FormImport.ImportMode.MonthlyTicket));
            // As in the card import; the file dialog's controls would put Mono's own context back.
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new ControlContext(form));
            // Keeps WinForms from installing its own context when the file dialog creates
            // controls, so ControlContext stays current. It is turned back on in finally.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                foreach (string name in new[] { "btn_open", "btn_Import" })
                {
                    Button button = Screens.Find<Button>(form, name);
                    List<string> shown = Screens.Answer(DialogResult.OK, () =>
                    {
                        button.PerformClick();
                        for (int i = 0; i < 1500 && !button.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    }, path);
                    // Choosing the file shows nothing, and the import names only row 3.
                    Assert.Equal(name == "btn_open" ? new string[0] : new[] { "STT lỗi :3," }, shown);
                }
                DataTable stored = Screens.Query("select stt, id, digit, tenkh, company, carkind, idpart, datestart, dateend, note, amount from ticketmonth where id in (@p0, @p1, @p2) order by id", rows[0][1], rows[1][1], rows[2][1]);
                // Only the first two rows are stored, and each matches its sheet values. Dates are
                // compared as yyyy-MM-dd text.
                Assert.Equal(rows.Take(2).Select(r => string.Join("|", r)), stored.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is System.DateTime d ? d.ToString("yyyy-MM-dd") : v.ToString()))));
            }
            finally
            {
                Screens.Close(form);
                WindowsFormsSynchronizationContext.AutoInstall = true;
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                Screens.Query("delete from ticketmonth where id in (@p0, @p1, @p2)", rows[0][1], rows[1][1], rows[2][1]);
                System.IO.File.Delete(path);
            }
        }

        /// <summary>
        /// Post queues the callback on the control's thread through BeginInvoke. CreateCopy returns
        /// the same instance, so copies still post to the form. Send is not overridden, so it runs
        /// the callback at once on the calling thread.
        /// </summary>
        sealed class ControlContext : System.Threading.SynchronizationContext
        {
            readonly Control control;
            public ControlContext(Control control) { this.control = control; }
            public override void Post(System.Threading.SendOrPostCallback d, object state) { control.BeginInvoke(d, state); }
            public override System.Threading.SynchronizationContext CreateCopy() { return this; }
        }

        // Adding and updating a row go through "if exists … raiserror … else" batches, which the
        // stand-in does not run yet; the list and the editor it fills do.
        [Fact]
        public void InvoiceConfiguration_ListsTheRowsAndFillsTheEditorFromOne()
        {
            // An eight-character location unique to this run, used to find the row and to delete
            // it.
            string location = "L" + Screens.Key(7);
            UsingSql.Proccess("insert into Invoice (isIkey, [user], [url], location, Serial, Pattern, Thuesuat) values (1, N'api" + location + "', N'http://127.0.0.1/" + location + "', N'" + location + "', N'C26TAA', N'1', 8)");
            InvoiceConfigurationForm form = Screens.Open(new InvoiceConfigurationForm());
            try
            {
                DataGridView grid = Screens.Find<DataGridView>(form, "gridConfigurations");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["location"].ToString() == location);
                // Setting CurrentCell to a hidden cell throws, so the first visible cell is used.
                // Moving the current row fills the editor.
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Assert.Equal(new[] { location, "api" + location, "http://127.0.0.1/" + location, "C26TAA" },
                    new[] { "txtLocation", "txtApiUser", "txtApiUrl", "txtSerial" }.Select(n => Screens.Find<TextBox>(form, n).Text));
                Assert.True(Screens.Find<CheckBox>(form, "chkUseIKey").Checked);
                // Filling the editor from a row also enables updating.
                Assert.True(Screens.Find<Button>(form, "btnUpdate").Enabled);
            }
            finally
            {
                Screens.Close(form);
                UsingSql.Proccess("delete from Invoice where location = N'" + location + "'");
            }
        }
    }
}
