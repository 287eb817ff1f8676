/*
 * Drives the personnel screen and the password-change screen as a user would, then reads the
 * usercar and workassign tables back to see what was written. Find and SelectTab reach controls
 * and DotNetBar tabs by name, while Key, Stored and GridRow make staff IDs and look them up. Staff
 * are added either through the screen or through UserCarProcess.InsertUserCar before the screen
 * opens, and each test deletes its own rows in finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TabControl = DevComponents.DotNetBar.TabControl;
using TabControlPanel = DevComponents.DotNetBar.TabControlPanel;
using Xunit;

namespace LorveLio.Tests
{
    // The two screens ModernMainForm opens as "Thông tin nhân sự" and "Đổi mật khẩu", built as its
    // CreateFeatureForm builds them and driven through their own controls on the stand-in database.
    public class PersonnelScreensTests
    {
        /// <summary>
        /// Searches all nested controls and uses the first match; a name that is not found makes
        /// the [0] index throw.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static void SelectTab(Control form, string tabControl, string panel)
        {
            // A DotNetBar tab is chosen through its panel's TabItem, because the name belongs to
            // the panel.
            Find<TabControl>(form, tabControl).SelectedTab = Find<TabControlPanel>(form, panel).TabItem;
        }

        static string Key()
        {
            // Ten characters: T11 followed by seven upper-case hex characters of a new GUID.
            return "T11" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpperInvariant();
        }

        static System.Data.DataRow Stored(string id)
        {
            System.Data.DataTable table = UsingSql.GetQuery("select * from usercar where id = '" + id + "'");
            // Returns null when no row has the ID, which the delete checks rely on.
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        static DataGridViewRow GridRow(DataGridView grid, string id)
        {
            // The row whose first cell holds the ID, or null when there is none.
            return grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells[0].Value.ToString() == id);
        }

        [Fact]
        public void PersonnelScreen_AddsEditsAndDeletesAStaffMember()
        {
            string id = Key(), account = id.ToLowerInvariant();
            // The screen is given the user that logging in as admin with password admin produces.
            using (var form = new PersonnelInformationForm(new UserCarProcess("admin", "admin").UserCar))
            {
                try
                {
                    form.Show();
                    Find<TextBox>(form, "i_TNV_MaThe").Text = id;
                    Find<TextBox>(form, "i_TNV_HoTen").Text = "Nguyễn Văn Thử";
                    Find<TextBox>(form, "i_TNV_TaiKhoan").Text = account;
                    Find<TextBox>(form, "i_TNV_MatKhau").Text = "mk1";
                    Find<ComboBox>(form, "i_TNV_ChucVu").SelectedValue = "nh";
                    Find<ComboBox>(form, "i_TNV_GioiTinh").Text = "Nữ";
                    var add = Find<Button>(form, "btTaoNVThem");
                    // A successful add is expected to show no message and to clear the code box.
                    Assert.Empty(Screens.Answer(DialogResult.OK, add.PerformClick));
                    Assert.Equal("", Find<TextBox>(form, "i_TNV_MaThe").Text);
                    // The account box is stored in nameuser, and Nữ is stored as sex false.
                    Assert.Equal(account, Stored(id)["nameuser"]);
                    Assert.False((bool)Stored(id)["sex"]);

                    // The same card code again is refused and adds nothing.
                    Find<TextBox>(form, "i_TNV_MaThe").Text = id;
                    Find<TextBox>(form, "i_TNV_HoTen").Text = "Khác";
                    Find<TextBox>(form, "i_TNV_TaiKhoan").Text = account + "b";
                    Find<TextBox>(form, "i_TNV_MatKhau").Text = "mk2";
                    Assert.Equal(new[] { "Trùng mã thẻ" }, Screens.Answer(DialogResult.OK, add.PerformClick));
                    var grid = Find<DataGridView>(form, "GridViewHuman");
                    // The ID still appears only once in the grid.
                    Assert.Single(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.ToString() == id);

                    // Selecting the row fills the edit box; the first click opens it, the second saves.
                    grid.CurrentCell = GridRow(grid, id).Cells[0];
                    // Switching to the edit tab after the row is made current shows that row's
                    // data, so the gender combo reads back Nữ.
                    SelectTab(form, "tabControl8", "tabControlPanel21");
                    Assert.Equal("Nữ", Find<ComboBox>(form, "i_CSNV_GioiTinh").Text);
                    var edit = Find<Button>(form, "btCSNVCapNhat");
                    edit.PerformClick();
                    Find<TextBox>(form, "i_CSNV_HoTen").Text = "Nguyễn Văn Sửa";
                    Find<ComboBox>(form, "i_CSNV_GioiTinh").Text = "Nam";
                    Assert.Empty(Screens.Answer(DialogResult.OK, edit.PerformClick));
                    // The full-name box is stored in the account column. Nam sets sex to true, and
                    // the untouched password box leaves mk1 in place.
                    Assert.Equal("Nguyễn Văn Sửa", Stored(id)["account"]);
                    Assert.True((bool)Stored(id)["sex"]);
                    Assert.Equal("mk1", Stored(id)["pass"]);
                    // The grid's sixth column shows the gender as text.
                    Assert.Equal("Nam", GridRow(grid, id).Cells[5].Value);

                    // A changed password box writes the new password.
                    edit.PerformClick();
                    Find<TextBox>(form, "i_CSNV_MatKhau").Text = "mk9";
                    Assert.Empty(Screens.Answer(DialogResult.OK, edit.PerformClick));
                    Assert.Equal("mk9", Stored(id)["pass"]);

                    // "Xóa nhân viên" of the menu the grid opens on a right click.
                    var delete = (ToolStripMenuItem)typeof(PersonnelInformationForm).GetField("bt_xoanhanvien", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    Assert.Equal(new[] { "Bạn có muốn xóa nhân viên này ?" }, Screens.Answer(DialogResult.OK, delete.PerformClick));
                    Assert.Null(Stored(id));
                    Assert.Null(GridRow(grid, id));
                }
                finally
                {
                    // Removes the row if a step failed before the delete.
                    UsingSql.Proccess("delete from usercar where id = '" + id + "'");
                }
            }
        }

        [Fact]
        public void PersonnelScreen_ListsTheShiftsOfTheChosenStaffMemberForADayOrARange()
        {
            string id = Key();
            // The first shift falls inside this day. The second runs overnight from two days
            // before into the day before.
            DateTime day = new DateTime(2024, 5, 20);
            var staff = new UserCarProcess();
            staff.UserCar = new UserCar { Id = id, Account = "Ca", NameUser = id.ToLowerInvariant(), Pass = "x", Sex = true, IdFunct = "nh" };
            Assert.Equal(InsertUserCarStatus.thanhcong, staff.InsertUserCar());
            // A morning shift from 07:00 to 11:30 on PC1.
            UsingSql.Proccess("insert into workassign (id, timestart, timeend, computer) values ('" + id + "', '2024-05-20 07:00:00', '2024-05-20 11:30:00', 'PC1')");
            // A shift from 22:00 to 06:15 the next morning on PC2. It ends before day, so a
            // single-day search leaves it out.
            UsingSql.Proccess("insert into workassign (id, timestart, timeend, computer) values ('" + id + "', '2024-05-18 22:00:00', '2024-05-19 06:15:00', 'PC2')");
            // No logged-in user is passed in this time.
            using (var form = new PersonnelInformationForm(null))
            {
                try
                {
                    form.Show();
                    SelectTab(form, "tabControNS", "tabControlPanel7");
                    var staffList = Find<DataGridView>(form, "GridViewHumanKeeper");
                    staffList.CurrentCell = GridRow(staffList, id).Cells[0];
                    var shifts = Find<DataGridView>(form, "gvNhanSu_ChamCong");

                    Find<DateTimePicker>(form, "InputDayOnly").Value = day;
                    Find<Button>(form, "btDoChamcong").PerformClick();
                    // The fifth column (index 4) holds the computer.
                    Assert.Equal(new[] { "PC1" }, shifts.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()));
                    // The duration, 11:30 minus 07:00, is shown as 4h30.
                    Assert.Equal("4h30", shifts.Rows[0].Cells[5].Value);

                    Find<RadioButton>(form, "raDayMany").Checked = true;
                    Find<DateTimePicker>(form, "InputDayBegin").Value = day.AddDays(-2);
                    Find<DateTimePicker>(form, "InputDayEnd").Value = day;
                    // The range from two days before up to day takes in the overnight shift too.
                    Find<Button>(form, "btDoChamcong").PerformClick();
                    Assert.Equal(new[] { "PC1", "PC2" }, shifts.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()).OrderBy(c => c));
                }
                finally
                {
                    UsingSql.Proccess("delete from workassign where id = '" + id + "'");
                    UsingSql.Proccess("delete from usercar where id = '" + id + "'");
                }
            }
        }

        [Fact]
        public void PersonnelScreen_SearchNarrowsTheStaffListAndReloadReadsItAgain()
        {
            string first = Screens.Key(), second = Screens.Key(), name = "Lê Văn " + Screens.Key();
            var staff = new UserCarProcess();
            staff.UserCar = new UserCar { Id = first, Account = "Nguyễn Văn Một", NameUser = first.ToLowerInvariant(), Pass = "x", Sex = true, IdFunct = "nh" };
            Assert.Equal(InsertUserCarStatus.thanhcong, staff.InsertUserCar());
            // The first staff member exists before the screen opens, and the second is added only
            // after it.
            var form = Screens.Open(new PersonnelInformationForm(null));
            try
            {
                var grid = Screens.Find<DataGridView>(form, "GridViewHuman");
                staff.UserCar = new UserCar { Id = second, Account = name, NameUser = second.ToLowerInvariant(), Pass = "x", Sex = false, IdFunct = "nh" };
                Assert.Equal(InsertUserCarStatus.thanhcong, staff.InsertUserCar());
                // The grid does not list the second member until btnReload is clicked.
                Assert.Null(GridRow(grid, second));
                Screens.Find<Button>(form, "btnReload").PerformClick();
                Assert.NotNull(GridRow(grid, first));

                // Part of the second one's full name, in other letter case.
                Screens.Find<TextBox>(form, "txtSearch").Text = name.Substring(4).ToLowerInvariant();
                // Substring(4) drops the first four characters, Lê V, leaving ăn, a space and the
                // key, in lower case. Only the second member's name contains that text.
                Assert.Equal(new[] { second }, Screens.Rows(grid).Select(r => r["id"].ToString()));
            }
            finally
            {
                Screens.Close(form);
                // Both rows are removed with one IN list.
                UsingSql.Proccess("delete from usercar where id in ('" + first + "', '" + second + "')");
            }
        }

        [Fact]
        public void ChangePasswordScreen_ChangesOnlyWithTheRightOldPasswordAndMatchingNewOnes()
        {
            string id = Key(), account = id.ToLowerInvariant();
            var staff = new UserCarProcess();
            staff.UserCar = new UserCar { Id = id, Account = "Người đổi", NameUser = account, Pass = "cu", Sex = true, IdFunct = "nh" };
            Assert.Equal(InsertUserCarStatus.thanhcong, staff.InsertUserCar());
            try
            {
                // The screen is given the user that logging in with the old password produces.
                using (var form = new ChangePasswordForm(new UserCarProcess(account, "cu").UserCar))
                {
                    form.Show();
                    Assert.Equal(account, Find<TextBox>(form, "txtUser").Text);
                    var change = Find<Button>(form, "btnChange");
                    Find<TextBox>(form, "txtOldPass").Text = "cu";
                    Find<TextBox>(form, "txtNewPass").Text = "moi";
                    Find<TextBox>(form, "txtPassPre").Text = "moi2";
                    // The new and repeated passwords differ, so the stored password stays cu.
                    Assert.Equal(new[] { "Mật khẩu nhập lại không khớp" }, Screens.Answer(DialogResult.OK, change.PerformClick));
                    Assert.Equal("cu", Stored(id)["pass"]);

                    Find<TextBox>(form, "txtOldPass").Text = "sai";
                    Find<TextBox>(form, "txtPassPre").Text = "moi";
                    Assert.Equal(new[] { "Mật khẩu cũ không đúng" }, Screens.Answer(DialogResult.OK, change.PerformClick));
                    // A wrong old password clears its box and stores nothing.
                    Assert.Equal("", Find<TextBox>(form, "txtOldPass").Text);
                    Assert.Equal("cu", Stored(id)["pass"]);

                    Find<TextBox>(form, "txtOldPass").Text = "cu";
                    Assert.Equal(new[] { "Đổi mật khẩu thành công" }, Screens.Answer(DialogResult.OK, change.PerformClick));
                    // Logging in with the new password now finds the user.
                    Assert.Equal(UserCarStatus.Exist, new UserCarProcess(account, "moi").UserCar.Status);
                }
            }
            finally
            {
                UsingSql.Proccess("delete from usercar where id = '" + id + "'");
            }
        }
    }
}
