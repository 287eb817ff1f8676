/*
 * Drives the application's feature screens end to end against the database under the "LorveLio"
 * connection string, with SqlClient types taken through the lorvelio extern alias. Screens hosts a
 * form as a borderless docked child, finds controls by name, answers modal boxes from a timer, and
 * offers data helpers: random keys, a temporary part, parameterised queries and SQL date text.
 * Each test seeds rows tagged with a random key, works the screen through its buttons, combo boxes
 * and grids, asserts on grid rows, control text or values read back, and removes its rows in
 * finally. Tests in the "Screens" collection are not run in parallel with each other by xUnit.
 */
extern alias lorvelio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.Editors;
using LorveLio.C.Controller;
using Xunit;
using SqlCommand = lorvelio::System.Data.SqlClient.SqlCommand;
using SqlConnection = lorvelio::System.Data.SqlClient.SqlConnection;
using SqlDataAdapter = lorvelio::System.Data.SqlClient.SqlDataAdapter;

namespace LorveLio.Tests
{
    /// <summary>
    /// Opens a screen the way ModernMainForm.OpenFeature does (a borderless child form filling its
    /// host, shown, then fitted) and answers the message boxes the screen raises.
    /// </summary>
    static class Screens
    {
        public static T Open<T>(T form) where T : Form
        {
            // The fixed host size gives the docked form a known client size to fit to.
            Form host = new Form { Size = new Size(1280, 760) };
            // A Form must stop being top-level before it can be added to another control's
            // Controls; Controls.Add rejects a top-level form.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            host.Controls.Add(form);
            host.Show();
            form.Show();
            // Only forms derived from LegacyFeatureFormBase are fitted; other forms are just
            // shown.
            LegacyFeatureFormBase feature = form as LegacyFeatureFormBase;
            if (feature != null) feature.FitEmbeddedContent(form.ClientSize);
            // Processes pending window messages so load and layout have run before the test
            // touches any control.
            Application.DoEvents();
            return form;
        }

        public static void Close(Form form)
        {
            // The parent is read before Dispose, because disposing the form detaches it from its
            // host.
            Form host = form.Parent as Form;
            form.Dispose();
            if (host != null) host.Dispose();
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            // Searches the whole control tree. Single throws unless exactly one control of that
            // name and type exists.
            return form.Controls.Find(name, true).OfType<T>().Single();
        }

        /// <summary>Runs the action, answering each modal box with the reply; returns the texts shown.
        /// A file dialog, when a file is given, gets it typed into its name box and accepted once (Mono's
        /// file dialogs are forms that take the reply alone as Cancel); a box that dialog raises is
        /// answered too. Mono's dialog refuses a typed name while the folder it opened in is missing, so
        /// the desktop, where the program opens its dialogs, is made as Windows always has it.</summary>
        public static List<string> Answer(DialogResult reply, Action action, string file = null)
        {
            List<string> shown = new List<string>();
            // Remembers the file dialogs already given the file, so each gets it only once. If
            // such a dialog is still open on a later tick, it is answered like any other box.
            List<Form> typed = new List<Form>();
            if (file != null) System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // This is the Windows Forms timer, which ticks on the UI thread and keeps ticking
            // inside a modal dialog's message loop. That lets it answer boxes while the action is
            // blocked in ShowDialog.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // ToList takes a snapshot, because answering a box closes it and changes
                    // OpenForms while it is being read.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // A combo box in DropDown style is taken to be the dialog's file name box.
                        ComboBox name = box.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        if (file != null && name != null && !typed.Contains(box))
                        {
                            typed.Add(box);
                            name.Text = file;
                            // BeginInvoke posts the accept click to run after this Tick handler
                            // returns, not inside it.
                            box.BeginInvoke(new Action(((Button)box.AcceptButton).PerformClick));
                            continue;
                        }
                        // Mono's message box keeps its text in the private field msgbox_text. For
                        // forms without that field, the form's own Text is recorded instead.
                        var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        shown.Add(text == null ? box.Text : (string)text.GetValue(box));
                        // Setting DialogResult on a modal form ends its ShowDialog with that
                        // result.
                        box.DialogResult = reply;
                    }
                };
                timer.Start();
                // The action runs on this thread. Leaving the using block disposes the timer, so
                // no ticks follow.
                action();
            }
            return shown;
        }

        public static List<DataRow> Rows(DataGridView grid)
        {
            // Only rows bound to a DataRowView are returned; unbound rows are dropped by OfType.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<DataRowView>().Select(v => v.Row).ToList();
        }

        public static string Key(int length = 8)
        {
            // The first length hex digits of a new GUID, upper-cased; Key(4), for example, gives
            // four characters.
            return Guid.NewGuid().ToString("N").Substring(0, length).ToUpperInvariant();
        }

        public static string NewPart()
        {
            PartProcess process = new PartProcess();
            // The Id is drawn from a GUID hash in the range 100000 to 999999.
            process.part.Id = (100000 + Math.Abs(Guid.NewGuid().GetHashCode()) % 900000).ToString();
            process.part.Name = "Loại " + Key();
            process.part.Sign = Key(4);
            process.part.Amount = "100000";
            process.part.Limit = "3000";
            // Failing here stops the test before it works with a part that was never stored.
            Assert.Equal(PartStatus.thanhcong, process.InsertPart());
            return process.part.Id;
        }

        public static void DeletePart(string idPart)
        {
            // Computer rows that reference the part are deleted first, then the part itself.
            UsingSql.Proccess("delete from computer where idpart = " + idPart + "; delete from part where id = " + idPart);
        }

        /// <summary>Runs the SQL with its values as @p0, @p1, …; gives the first result set.</summary>
        public static DataTable Query(string sql, params object[] values)
        {
            using (var connection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["LorveLio"].ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                // The i-th value is bound to @p followed by i, so the SQL refers to values by
                // their position in the argument list.
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                var table = new DataTable();
                // Fill opens and closes the connection itself when it is not already open.
                new SqlDataAdapter(command).Fill(table);
                return table;
            }
        }

        public static string Sql(DateTime value)
        {
            // A year-first date and time that the inserts place inside quotes as SQL datetime
            // literals.
            return value.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }

    /// <summary>
    /// The screens carved out of MainForm1's tabs, each constructed as ModernMainForm.CreateFeatureForm
    /// constructs it and driven through its own controls on the stand-in database.
    /// </summary>
    [Collection("Screens")]
    public class FeatureScreenTests
    {
        [Fact]
        public void SystemLog_ShowsOnlyTheChosenActionType()
        {
            // Both action types end with the key, so the LIKE in finally removes both rows.
            string key = Screens.Key();
            string wanted = "Kiểm tra " + key, other = "Khác " + key;
            UsingSql.Proccess("insert into [Log] (LoaiThaoTac, ThongTin, NguoiXuLy, NgayXuly, May) values (N'" + wanted + "', N'a', N'admin', getdate(), N'M1'), (N'" + other + "', N'b', N'admin', getdate(), N'M1')");
            SystemLogForm form = Screens.Open(new SystemLogForm());
            try
            {
                ComboBox actions = Screens.Find<ComboBox>(form, "cbNKThaoTac");
                // Picks the seeded action exactly; the grid should then show its row but not the
                // "Khác" one.
                actions.SelectedIndex = actions.FindStringExact(wanted);
                Screens.Find<Button>(form, "butoNKXem").PerformClick();
                DataGridView grid = Screens.Find<DataGridView>(form, "dagrNK");
                Assert.Equal(new[] { wanted }, Screens.Rows(grid).Select(r => r["LoaiThaoTac"].ToString()));
                // Selecting the first row fills the detail controls that the next assert reads.
                grid.Rows[0].Selected = true;
                Assert.Equal(new[] { wanted, "M1", "a" }, new[] { "labeNKLoaiXL", "labeNKMay", "riteNKND" }.Select(n => Screens.Find<Control>(form, n).Text));
            }
            finally
            {
                Screens.Close(form);
                UsingSql.Proccess("delete from [Log] where LoaiThaoTac like N'%" + key + "'");
            }
        }

        [Fact]
        public void MonthlyTicketLog_ShowsOnlyTheChosenOperation()
        {
            string key = Screens.Key();
            string wanted = "Gia hạn " + key;
            // Two log rows share the key as ID but differ in ProcessType, so only one of them
            // should match the filter.
            UsingSql.Proccess("insert into TicketLog (ProcessType, ID, DateProcess, Digit, TenKH, IDPart) values (N'" + wanted + "', N'" + key + "', getdate(), N'29A" + key + "', N'Khách', N'Xe máy'), (N'Khác " + key + "', N'" + key + "', getdate(), N'29A" + key + "', N'Khách', N'Xe máy')");
            MonthlyTicketLogForm form = Screens.Open(new MonthlyTicketLogForm());
            try
            {
                ComboBox types = Screens.Find<ComboBox>(form, "cb_LoaiThaoTac");
                types.SelectedIndex = types.FindStringExact(wanted);
                Screens.Find<Button>(form, "btXemNhatKy").PerformClick();
                DataGridView grid = Screens.Find<DataGridView>(form, "gvHeThong_XemThongTin");
                Assert.Equal(new[] { wanted }, Screens.Rows(grid).Select(r => r["ProcessType"].ToString()));
                grid.Rows[0].Selected = true;
                Assert.Equal(new[] { wanted, key, "29A" + key, "Khách" }, new[] { "txtLoaiXL", "txtMTNK", "txtBSNK", "txtTenNK" }.Select(n => Screens.Find<Control>(form, n).Text));
            }
            finally
            {
                Screens.Close(form);
                // Deleting by ID removes both seeded rows.
                UsingSql.Proccess("delete from TicketLog where ID = N'" + key + "'");
            }
        }

        [Fact]
        public void OfficialPricingFormula_IsSavedAndReadBack()
        {
            string idPart = Screens.NewPart();
            try
            {
                OfficialPricingFormulaForm form = Screens.Open(new OfficialPricingFormulaForm());
                // The combo box's values are integers, so the part ID is parsed before it is
                // selected.
                Screens.Find<ComboBox>(form, "cbxLoaiXe").SelectedValue = int.Parse(idPart);
                // The edit button is clicked before values are typed, the same order a user
                // follows.
                Screens.Find<Button>(form, "bt_ChinhSuaTT1").PerformClick();
                Screens.Find<IntegerInput>(form, "inputGiaThuong").Value = 7000;
                Screens.Find<IntegerInput>(form, "inputNgayDem").Value = 12000;
                Screens.Find<IntegerInput>(form, "inputTGDBD").Value = 18;
                // Exactly one box must appear, carrying the success text.
                List<string> shown = Screens.Answer(DialogResult.OK, () => Screens.Find<Button>(form, "btnCapNhatGia").PerformClick());
                Assert.Equal(new[] { "Đã cập nhật." }, shown);
                Screens.Close(form);

                // A fresh form is opened, so the values it shows come from what was saved, not
                // from the first form's state.
                form = Screens.Open(new OfficialPricingFormulaForm());
                Screens.Find<ComboBox>(form, "cbxLoaiXe").SelectedValue = int.Parse(idPart);
                Assert.Equal(7000, Screens.Find<IntegerInput>(form, "inputGiaThuong").Value);
                Assert.Equal(12000, Screens.Find<IntegerInput>(form, "inputNgayDem").Value);
                Assert.Equal(18, Screens.Find<IntegerInput>(form, "inputTGDBD").Value);
                Screens.Close(form);
            }
            finally
            {
                // The part is deleted even if an assert failed, along with any computer rows
                // linked to it.
                Screens.DeletePart(idPart);
            }
        }

        [Fact]
        public void ProgressivePricingFormula_IsSavedAndReadBack()
        {
            string idPart = Screens.NewPart();
            try
            {
                ProgressivePricingFormulaForm form = Screens.Open(new ProgressivePricingFormulaForm());
                Screens.Find<ComboBox>(form, "comLoaiXe_CapNhat").SelectedValue = int.Parse(idPart);
                Screens.Find<Button>(form, "btChinhSuaTT2").PerformClick();
                Screens.Find<TextBox>(form, "txtGio1").Text = "4000";
                Screens.Find<TextBox>(form, "txtGio2").Text = "2000";
                Screens.Find<TextBox>(form, "txtGio3").Text = "1500";
                List<string> shown = Screens.Answer(DialogResult.OK, () => Screens.Find<Button>(form, "btnCapNhat_GiaTien").PerformClick());
                Assert.Equal(new[] { "Đã cập nhật." }, shown);
                Screens.Close(form);

                form = Screens.Open(new ProgressivePricingFormulaForm());
                Screens.Find<ComboBox>(form, "comLoaiXe_CapNhat").SelectedValue = int.Parse(idPart);
                Assert.Equal(new[] { "4000", "2000", "1500" }, new[] { "txtGio1", "txtGio2", "txtGio3" }.Select(n => Screens.Find<TextBox>(form, n).Text));
                Screens.Close(form);
            }
            finally
            {
                Screens.DeletePart(idPart);
            }
        }

        // The fee correction itself (CarProcess.updateCostCar) runs a DECLARE/OUTPUT INTO batch,
        // which the stand-in does not run yet; the search it starts from does.
        [Fact]
        public void CashCollection_FindsAnExitedTurnByPlate()
        {
            string key = Screens.Key();
            DateTime now = DateTime.Now;
            // The seeded turn has already exited, one minute after it entered, with cost 5000 and
            // an empty IDTicketMonth.
            UsingSql.Proccess("insert into car (ID, TimeStart, TimeEnd, Digit, Cost, IDTicketMonth, IDPart, MatThe) values (N'" + key + "', '" + Screens.Sql(now.AddMinutes(-1)) + "', '" + Screens.Sql(now) + "', N'51F" + key + "', 5000, N'', N'1', 0)");
            CashCollectionForm form = Screens.Open(new CashCollectionForm(new UserCar { NameUser = "admin" }));
            try
            {
                Screens.Find<TextBox>(form, "XRTim").Text = "51F" + key;
                Screens.Find<Button>(form, "btQLTienThu").PerformClick();
                List<DataRow> rows = Screens.Rows(Screens.Find<DataGridView>(form, "GridViewR"));
                // The search by plate must return exactly this turn.
                Assert.Equal(new[] { key }, rows.Select(r => r["id"].ToString()));
                Assert.Equal("5000", rows[0]["cost"].ToString());
            }
            finally
            {
                Screens.Close(form);
                UsingSql.Proccess("delete from car where ID = N'" + key + "'");
            }
        }

        [Fact]
        public void AccessInformationEdit_SavesTheCorrectedPlate()
        {
            string key = Screens.Key();
            string idPart = Screens.NewPart();
            // No TimeEnd is given, so the car is still inside; it uses the new part so that
            // filtering by that part isolates it.
            UsingSql.Proccess("insert into car (ID, TimeStart, Digit, IDIn, IDTicketMonth, IDPart) values (N'" + key + "', '" + Screens.Sql(DateTime.Now.AddSeconds(-5)) + "', N'30A" + key + "', N'admin', N'', N'" + idPart + "')");
            AccessInformationEditForm form = Screens.Open(new AccessInformationEditForm());
            try
            {
                Screens.Find<ComboBox>(form, "cbxLoaiXeChang").SelectedValue = int.Parse(idPart);
                Screens.Find<Button>(form, "btnxTimChang").PerformClick();
                DataGridView grid = Screens.Find<DataGridView>(form, "dgvThongTin");
                Assert.Equal(new[] { key }, Screens.Rows(grid).Select(r => r["id"].ToString()));
                grid.Rows[0].Selected = true;
                Assert.Equal(key, Screens.Find<TextBox>(form, "txtIDChange").Text);

                Screens.Find<TextBox>(form, "txtDigitChange").Text = "30B" + key;
                List<string> shown = Screens.Answer(DialogResult.OK, () => Screens.Find<Button>(form, "btnLuu").PerformClick());
                Assert.Equal(new[] { "Lưu thành công." }, shown);
                // The saved plate is checked both in the database and in the refreshed grid.
                Assert.Equal("30B" + key, UsingSql.GetQuery("select digit from car where id = N'" + key + "'").Rows[0][0]);
                Assert.Equal(new[] { "30B" + key }, Screens.Rows(grid).Select(r => r["digit"].ToString()));
            }
            finally
            {
                Screens.Close(form);
                UsingSql.Proccess("delete from car where ID = N'" + key + "'");
                Screens.DeletePart(idPart);
            }
        }

        [Fact]
        public void MonthlyAccessLookup_FindsTheTurnsOfACompany()
        {
            string key = Screens.Key();
            string company = "Công ty " + key;
            DateTime now = DateTime.Now;
            // RowID is drawn from the key's hash in the range 900,000,000 to 989,999,999. The
            // ticket is dated a day before the turn.
            UsingSql.Proccess("insert into ticketmonth (RowID, ID, ProcessDate, Digit, TenKH, Company, Status) values (" + (900000000 + Math.Abs(key.GetHashCode()) % 90000000) + ", N'" + key + "', '" + Screens.Sql(now.AddDays(-1)) + "', N'30A" + key + "', N'Khách', N'" + company + "', 1)");
            // The turn's IDTicketMonth is the ticket's ID, which ties it to the company.
            UsingSql.Proccess("insert into car (ID, TimeStart, Digit, IDTicketMonth, IDPart) values (N'" + key + "', '" + Screens.Sql(now.AddSeconds(-5)) + "', N'30A" + key + "', N'" + key + "', N'1')");
            MonthlyAccessLookupForm form = Screens.Open(new MonthlyAccessLookupForm());
            try
            {
                // It opens with no company chosen, so its first search lists every company's turns.
                Assert.Equal("", Screens.Find<ComboBox>(form, "cbCongTyVt").Text);
                // The company is typed into the combo box's Text rather than picked from its
                // items.
                Screens.Find<ComboBox>(form, "cbCongTyVt").Text = company;
                Screens.Find<Button>(form, "btTimVT").PerformClick();
                List<DataRow> rows = Screens.Rows(Screens.Find<DataGridView>(form, "gridVaoRaVT"));
                Assert.Equal(new[] { key }, rows.Select(r => r["id"].ToString()));
                Assert.Equal(company, rows[0]["company"].ToString());
            }
            finally
            {
                Screens.Close(form);
                UsingSql.Proccess("delete from car where ID = N'" + key + "'; delete from ticketmonth where ID = N'" + key + "'");
            }
        }

        [Fact]
        public void RevenueStatistics_TotalsADayByVehicleType()
        {
            string key = Screens.Key();
            string idPart = Screens.NewPart();
            // A day of its own, far from the turns other tests leave for today.
            DateTime day = new DateTime(2003, 1, 1).AddDays(Math.Abs(key.GetHashCode()) % 3000);
            // One turn on that day, from 08:00 to 10:00, costing 12345 and using the new part.
            UsingSql.Proccess("insert into car (ID, TimeStart, TimeEnd, Digit, IDIn, IDOut, Cost, IDTicketMonth, IDPart, MatThe) values (N'" + key + "', '" + Screens.Sql(day.AddHours(8)) + "', '" + Screens.Sql(day.AddHours(10)) + "', N'30A" + key + "', N'admin', N'admin', 12345, N'', N'" + idPart + "', 0)");
            RevenueStatisticsForm form = Screens.Open(new RevenueStatisticsForm());
            try
            {
                Screens.Find<DateTimePicker>(form, "NGAYDO").Value = day;
                Screens.Find<Button>(form, "btDoDoanhThu").PerformClick();
                // Picks the one summary row for the new part; other parts' rows are ignored.
                DataRow row = Screens.Rows(Screens.Find<DataGridView>(form, "gridViewThongKe")).Single(r => r["id"].ToString() == idPart);
                // One in and one out. The amount is expected in "#,##0" form under the current
                // culture, for example "12,345".
                Assert.Equal(new[] { "1", "1", 12345.ToString("#,##0") }, new[] { "xevao", "xera", "tien" }.Select(c => row[c].ToString()));
            }
            finally
            {
                Screens.Close(form);
                UsingSql.Proccess("delete from car where ID = N'" + key + "'");
                Screens.DeletePart(idPart);
            }
        }

        [Fact]
        public void DisplayConfiguration_SavesTheSettingsRow()
        {
            // The current settings are kept so that finally can put them back.
            SetCard original = SetCardProcess.getSetCard();
            string title = "Bãi " + Screens.Key();
            DisplayConfigurationForm form = Screens.Open(new DisplayConfigurationForm(new UserCar { NameUser = "admin" }));
            try
            {
                Screens.Find<TextBox>(form, "lblTitle").Text = title;
                Screens.Find<TextBox>(form, "tbTotalSpace").Text = "321";
                List<string> shown = Screens.Answer(DialogResult.OK, () => Screens.Find<Button>(form, "btLuu").PerformClick());
                Assert.Equal(new[] { "Cập nhật thành công." }, shown);
                SetCard saved = SetCardProcess.getSetCard();
                Assert.Equal(title, saved.Title);
                Assert.Equal("321", saved.TotalSpace);
                // Kind was not edited, so it must come back unchanged after the save.
                Assert.Equal(original.Kind, saved.Kind);
            }
            finally
            {
                Screens.Close(form);
                // Writes the original settings back so that later tests see them.
                SetCardProcess.updateSetCard(original, null);
            }
        }
    }
}
