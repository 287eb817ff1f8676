/*
 * Tests permissions end to end, then the database feature check, then the dashboard counters.
 * Private controls are reached by reflection through Field, and Menu builds a small menu tree for
 * the permission code to read. The permission test saves codes for a new role through
 * AccessPermissionForm and then asks AppPermissionService what that role may open. The validator
 * test damages one table and lets DatabaseFeatureValidator repair it. The dashboard test adds rows
 * under a fresh key and checks how far each counter and grid moved. Each test removes what it
 * added in finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LorveLio.C.Controller;
using Xunit;

namespace LorveLio.Tests
{
    // The permission screen, AppPermissionService, the database check and the dashboard, on the
    // stand-in database, with keys of their own.
    public class PermissionDashboardTests
    {
        /// <summary>
        /// Reads a private instance field by name. If the name is not found, GetField returns null
        /// and the call fails.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        // Two menu groups as ModernMainForm's tree gives them: each leaf's Text is the feature key
        // and its Tag the permission code.
        static TreeNodeCollection Menu()
        {
            TreeView menu = new TreeView();
            // A root with no Tag and no children; the permission screen is expected to leave it
            // out.
            menu.Nodes.Add(new TreeNode("Tổng quan") { Name = "dashboard" });
            // The first two leaves share code 42.
            menu.Nodes.Add(new TreeNode("Quản lý vé tháng", new[] {
                new TreeNode("Quản lý vé tháng") { Tag = "42" },
                new TreeNode("Import danh sách vé tháng") { Tag = "42" },
                new TreeNode("Gia hạn vé tháng") { Tag = "43" } }));
            menu.Nodes.Add(new TreeNode("Quản lý hệ thống", new[] {
                new TreeNode("Phân quyền truy cập") { Tag = "53" },
                new TreeNode("Nhật ký hệ thống") { Tag = "54" } }));
            return menu.Nodes;
        }

        [Fact]
        public void PermissionsSavedOnTheScreen_AreWhatARestrictedUserMayOpen()
        {
            string role = "t" + Screens.Key(6);
            // createFunctional must report success before anything depends on the role.
            Assert.True(FunctionalProcess.createFunctional(role, "Vai trò " + role));
            try
            {
                TreeNodeCollection menu = Menu();
                using (AccessPermissionForm form = new AccessPermissionForm(AppPermissionService.ReadMenuDefinitions(menu)))
                {
                    form.Show();
                    TreeView tree = Field<TreeView>(form, "treeViewSec");
                    // Only the two groups appear as roots; the childless root is dropped.
                    Assert.Equal(new[] { "Quản lý vé tháng", "Quản lý hệ thống" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal("Quản lý vé tháng / Import danh sách vé tháng", tree.Nodes[0].Nodes[0].Text);

                    // The new role is chosen in the account combo before any box is ticked, so the
                    // save below is for that role.
                    Field<ComboBox>(form, "cbTaiKhoan").SelectedValue = role;
                    // Ticking this node saves code 42. Ticking the second group saves both of its
                    // children, 53 and 54.
                    tree.Nodes[0].Nodes[0].Checked = true;
                    tree.Nodes[1].Checked = true;
                    // Any message the save shows is answered OK.
                    Screens.Answer(DialogResult.OK, () => Field<Button>(form, "btLuuSec").PerformClick());
                }
                // The codes are stored as one string, each one preceded by a semicolon.
                Assert.Equal(";42;53;54", FunctionalProcess.getFunctionalSec(role));

                AppPermissionService staff = new AppPermissionService(new UserCar { Account = "nv", NameUser = "nv" + role, IdFunct = role });
                // Permissions are loaded against the same menu the screen was built from.
                staff.LoadMenuPermissions(menu);
                Assert.False(staff.IsAdministrator);
                Assert.True(staff.CanAccess("Import danh sách vé tháng"));
                Assert.True(staff.CanAccess("Nhật ký hệ thống"));
                Assert.False(staff.CanAccess("Gia hạn vé tháng"));
                // A key missing from the menu is refused to a restricted user. Đổi mật khẩu is
                // also missing from the menu, yet it is expected to stay open.
                Assert.False(staff.CanAccess("Quản lý thẻ xe"));
                Assert.True(staff.CanAccess("Đổi mật khẩu"));

                AppPermissionService admin = new AppPermissionService(new UserCar { Account = "Quản trị", NameUser = "admin", IdFunct = "Ad" });
                // Account Quản trị with IdFunct Ad counts as an administrator without any menu
                // being loaded. Such a user may open even keys the menu lacks.
                Assert.True(admin.IsAdministrator);
                Assert.True(admin.CanAccess("Gia hạn vé tháng") && admin.CanAccess("Quản lý thẻ xe"));
            }
            finally
            {
                // The role is removed even when an assertion fails.
                FunctionalProcess.deleteFunctional(role);
            }
        }

        // AppUpdateConfig, which only the connection settings use: first made again without its
        // AppCode column, then dropped.
        [Fact]
        public void Validator_FindsAMissingColumnAndTable_AndRepairPutsThemBack()
        {
            const string feature = "Cấu hình kết nối";
            // The shared start of the CREATE TABLE text. The rest is appended either with or
            // without the AppCode column.
            const string table = "create table dbo.AppUpdateConfig (Location nvarchar(50) not null primary key, ApiBaseUrl nvarchar(500) null, ";
            string message;
            // The schema must be valid before the table is touched.
            Assert.True(DatabaseFeatureValidator.Validate(feature).IsValid);
            try
            {
                // Dropping the table discards any rows it held; the repair and the finally block
                // restore only its structure.
                UsingSql.Execute("drop table dbo.AppUpdateConfig");
                UsingSql.Execute(table + "Enabled bit not null default 0)");
                DatabaseValidationResult result = DatabaseFeatureValidator.Validate(feature);
                Assert.False(result.IsValid);
                Assert.True(result.CanRepair);
                Assert.Empty(result.MissingTables);
                // The single missing column is reported as table.column.
                Assert.Equal("AppUpdateConfig.AppCode", result.MissingColumns.Select(c => c.TableName + "." + c.ColumnName).Single());
                // message, which TryRepair fills, becomes the assertion's failure text.
                Assert.True(DatabaseFeatureValidator.TryRepair(feature, out message), message);
                Assert.True(DatabaseFeatureValidator.Validate(feature).IsValid);

                UsingSql.Execute("drop table dbo.AppUpdateConfig");
                // With the table gone, it is reported as a missing table and no longer as a
                // missing column.
                Assert.Equal("AppUpdateConfig", DatabaseFeatureValidator.Validate(feature).MissingTables.Single());
                Assert.True(DatabaseFeatureValidator.TryRepair(feature, out message), message);
                Assert.True(DatabaseFeatureValidator.Validate(feature).IsValid);
            }
            finally
            {
                // The table is rebuilt by hand, with AppCode, only when a step failed midway, so
                // that later tests see the full schema.
                if (!DatabaseFeatureValidator.Validate(feature).IsValid)
                {
                    UsingSql.Execute("drop table dbo.AppUpdateConfig");
                    UsingSql.Execute(table + "AppCode nvarchar(100) null, Enabled bit not null default 0)");
                }
            }
        }

        [Fact]
        public void Dashboard_CountsTheCardsTicketsAndTodaysTurns()
        {
            // Part ID between 700000 and 899999, held as text because it is pasted straight into
            // the SQL strings.
            string part = (700000 + Math.Abs(Guid.NewGuid().GetHashCode()) % 200000).ToString();
            string partName = "Loại " + Screens.Key();
            string key = Screens.Key(6);
            // RowIDs start from 700000000 upward, and the five tickets take rowId to rowId + 4.
            int rowId = 700000000 + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000;
            DateTime today = DateTime.Today;
            using (Form host = new Form())
            {
                DashboardControl dashboard = new DashboardControl { Dock = DockStyle.Fill };
                host.Controls.Add(dashboard);
                host.Show();
                string[] counters = { "lblTotalCards", "lblCardsInUse", "lblValidTickets", "lblExpiringTickets" };
                // Reads the four counters as integers after stripping ',' and '.' separators, so a
                // label showing 1.234 reads as 1234.
                Func<int[]> read = () => counters.Select(name => int.Parse(Field<Label>(dashboard, name).Text.Replace(",", "").Replace(".", ""))).ToArray();
                // Values taken before any rows are added. The checks compare differences, so other
                // data already in the tables does not affect them.
                int[] was = read();
                try
                {
                    Assert.Equal(1, UsingSql.Execute("insert into part (ID, Name, Amount, Sign, Limit) values (" + part + ", N'" + partName + "', 0, 'T', 0)"));
                    // Tickets: valid, expiring in 3 days, expired, and one whose newest row is expired.
                    int[] endDays = { 30, 3, -2, 30, -1 };
                    // The card codes are key0 to key3. The fifth row (i = 4) goes under key3 again
                    // with a larger RowID, which makes its expired row the newest for that card.
                    for (int i = 0; i < endDays.Length; i++)
                        Assert.Equal(1, UsingSql.Execute("insert into ticketmonth (RowID, ID, IDPart, DateStart, DateEnd, Status) values (" + (rowId + i) +
                            ", '" + key + (i == 4 ? 3 : i) + "', " + part + ", '" + today.AddDays(-40).ToString("yyyy-MM-dd") + "', '" +
                            today.AddDays(endDays[i]).ToString("yyyy-MM-dd") + "', 1)"));
                    // Turns: in and out today, in yesterday and out today, in today and still inside.
                    string[] turns = { "'{0} 08:00', '{0} 09:00', 5000", "'{1} 20:00', '{0} 07:00', 3000", "'{0} 10:00', null, 0" };
                    // The turn codes are key0 to key2; {0} is filled with today and {1} with
                    // yesterday.
                    for (int i = 0; i < turns.Length; i++)
                        Assert.Equal(1, UsingSql.Execute("insert into car (ID, TimeStart, TimeEnd, Cost, IDPart, IDTicketMonth) values ('" + key + i + "', " +
                            string.Format(turns[i], today.ToString("yyyy-MM-dd"), today.AddDays(-1).ToString("yyyy-MM-dd")) + ", '" + part + "', '')"));
                    // Two cards of the part, one in use and one not.
                    Assert.Equal(1, UsingSql.Execute("insert into smartcard (Identify, ID, [Using], [Type]) values (1, '" + key + "A', 1, " + part + ")"));
                    Assert.Equal(1, UsingSql.Execute("insert into smartcard (Identify, ID, [Using], [Type]) values (2, '" + key + "B', 0, " + part + ")"));

                    Field<Button>(dashboard, "btnRefresh").PerformClick();
                    // Expected: two more cards, one more in use, two more valid tickets (key0 and
                    // key1) and one more expiring ticket (key1, three days). key3 is not counted
                    // as valid because its newest row has ended.
                    Assert.Equal(new[] { was[0] + 2, was[1] + 1, was[2] + 2, was[3] + 1 }, read());

                    DataTable monthly = (DataTable)Field<DataGridView>(dashboard, "gridMonthly").DataSource;
                    DataRow mine = monthly.Rows.Cast<DataRow>().Single(r => (string)r[0] == partName);
                    // For this part, the monthly grid holds 2, 1 and 2. The last 2 matches key2
                    // and key3, the two cards whose newest ticket has ended.
                    Assert.Equal(new decimal[] { 2, 1, 2 }, new[] { mine[1], mine[2], mine[3] }.Select(Convert.ToDecimal));
                    DataTable revenue = (DataTable)Field<DataGridView>(dashboard, "gridRevenue").DataSource;
                    mine = revenue.Rows.Cast<DataRow>().Single(r => (string)r[0] == partName);
                    // The part's revenue row: 8000 is 5000 + 3000, the costs of the two turns that
                    // left today, and the turn still inside adds nothing.
                    Assert.Equal(new decimal[] { 2, 2, 8000 }, new[] { mine[1], mine[2], mine[3] }.Select(Convert.ToDecimal));
                    DataRow total = revenue.Rows[revenue.Rows.Count - 1];
                    Assert.Equal("TỔNG CỘNG", total[0]);
                    // The last row is the grand total, equal to the sum of column 3 over every
                    // other row.
                    Assert.Equal(revenue.Rows.Cast<DataRow>().Take(revenue.Rows.Count - 1).Sum(r => Convert.ToDecimal(r[3])), Convert.ToDecimal(total[3]));

                    string opened = null;
                    dashboard.ActionRequested += (s, e) => opened = e.Feature;
                    ((Button)host.Controls.Find("btnShortcut1", true).Single()).PerformClick();
                    Assert.Equal("Quản lý vé tháng", opened);
                }
                finally
                {
                    // Cleanup matches on the key prefix, which reaches cards keyA and keyB, the
                    // three turns and all five ticket rows; the part is removed last.
                    UsingSql.Execute("delete from smartcard where ID like '" + key + "%'");
                    UsingSql.Execute("delete from car where ID like '" + key + "%'");
                    UsingSql.Execute("delete from ticketmonth where ID like '" + key + "%'");
                    UsingSql.Execute("delete from part where ID = " + part);
                }
            }
        }
    }
}
