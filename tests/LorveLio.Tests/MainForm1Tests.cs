/*
 * Drives MainForm1 through its private controls, which Field reads by reflection, against a
 * database that each test seeds with Screens.Query and cleans up in finally blocks. Each test
 * nests AsUserWithCodes inside the test body and Open inside that. AsUserWithCodes creates a role
 * with permission codes plus one user, signs that user in and passes on the UserCar. Open resets
 * the shared server and port configuration, builds and shows the form, runs the checks, then
 * disposes the form and restores the configuration. Rows are inserted before the form opens so
 * that its loading and its reload buttons can see them. Screens.Answer presses a button while
 * answering message boxes with OK, and the tests compare the list it returns with the expected
 * message texts.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using TabControl = DevComponents.DotNetBar.TabControl;
using TabItem = DevComponents.DotNetBar.TabItem;

namespace LorveLio.Tests
{
    // MainForm1, the older ribbon window SignIn opens, built with its designer part and opened for a
    // signed-in user as SignIn opens it.
    public class MainForm1Tests
    {
        /// <summary>
        /// Reads a private instance field of MainForm1 by name and casts it to T. If the name is
        /// misspelled, GetField returns null and the GetValue call throws NullReferenceException.
        /// If the field holds another type, the cast throws InvalidCastException.
        /// </summary>
        static T Field<T>(MainForm1 form, string name)
        {
            return (T)typeof(MainForm1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Wraps every test's use of the form. The checks run inside try, so the card-reader
        /// handler, the connection and the static configuration are put back even when an assertion
        /// fails.
        /// </summary>
        static void Open(UserCar user, Action<MainForm1> check)
        {
            // Both configuration objects are static and shared by every test in the process, so
            // they are saved here for the finally block to restore.
            ServerConfigObj saved = MyServerConfig.serverConfigObj;
            PorttableObj savedPorts = PorttableConfig.PorttableObj;
            // Fresh default objects, so the form starts from defaults and not from whatever an
            // earlier test left in these statics.
            MyServerConfig.serverConfigObj = new ServerConfigObj();
            PorttableConfig.PorttableObj = new PorttableObj();
            // Starts as null so that the finally block can tell whether the constructor got far
            // enough to leave a form to dispose.
            MainForm1 form = null;
            try
            {
                form = new MainForm1(user);
                // Show raises Load, and DoEvents then runs the messages it queued, so the checks
                // see the form after its startup work.
                form.Show();
                Application.DoEvents();
                check(form);
            }
            finally
            {
                // Disposed without Close: closing asks whether to stay (MainForm1_FormClosing). Its Load
                // started the card reader and took its reads, which nothing of MainForm1 gives back.
                if (form != null) { CommunicationManagerv7.OnTagRead -= form.comm_OndataChanged; form.Dispose(); }
                // Runs after the handler is removed, so the disconnect cannot deliver a read to a
                // disposed form.
                CommunicationManagerv7.Disconnect();
                MyServerConfig.serverConfigObj = saved;
                PorttableConfig.PorttableObj = savedPorts;
            }
        }

        /// <summary>
        /// The order here is also the expected order: ShownRibbonTabs filters this array without
        /// reordering it, and the all-codes test compares against the whole array.
        /// </summary>
        static readonly string[] RibbonTabs = { "riQuanLiNhanSu", "riQuanLyDoanhThu", "riQuanLyTheXe", "riQuanLyVeThang", "riQuanLyHeThong", "riQuanLyXeVaoRa" };

        /// <summary>
        /// Available is used rather than Visible: for a ToolStripItem, Visible reads false whenever
        /// its owner is not on screen, while Available reflects the item's own setting.
        /// </summary>
        static string[] ShownRibbonTabs(MainForm1 form)
        {
            return RibbonTabs.Where(name => Field<ToolStripItem>(form, name).Available).ToArray();
        }

        // A role with the given permission codes and one user in it, both deleted afterwards with
        // the sign-in and sign-out rows MainForm1 logs for that user.
        static void AsUserWithCodes(string codes, Action<UserCar> act)
        {
            // Six hex characters of a new GUID, upper-cased. For example, "3F9A1C" gives role
            // "T183F9A1C" and user "mf13f9a1c", which keeps parallel or repeated runs apart.
            string key = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            string role = "T18" + key, user = "mf1" + key.ToLowerInvariant();
            // Sec holds the permission codes as one string, each code led by a semicolon, in the
            // form AllCodes uses.
            Screens.Query("insert into Functional (ID, Name, Sec) values (@p0, @p1, @p2)", role, "Vai trò " + key, codes);
            Screens.Query("insert into UserCar (ID, Account, Pass, NameUser, Sex, Working, IDFunct) values (@p0, @p1, 'mk', @p2, 1, 1, @p3)", user, "Nhân viên " + key, user, role);
            // Signs in with the login and the password "mk" inserted just above, and hands the
            // resulting UserCar to the test.
            try { act(new UserCarProcess(user, "mk").UserCar); }
            finally
            {
                // The user row goes before the role row it refers to. The Log rows the form writes
                // on sign-in and sign-out are found by the user id in NguoiXuLy.
                Screens.Query("delete from UserCar where ID = @p0", user);
                Screens.Query("delete from Functional where ID = @p0", role);
                Screens.Query("delete from [Log] where NguoiXuLy = @p0", user);
            }
        }

        /// <summary>
        /// Each top-level code from 1 to 6 with its sub-codes, enough to show all six ribbon tabs,
        /// as the second half of the first test checks.
        /// </summary>
        const string AllCodes = ";1;11;12;2;21;22;3;31;32;4;41;42;43;44;45;5;51;52;53;54;6;61;62;63";

        /// <summary>
        /// The visible and hidden sub-tabs asserted for ";4;41;43" pin down which pages those codes
        /// open. The all-codes pass then shows that tabtaoVT was hidden only for lack of a code.
        /// </summary>
        [Fact]
        public void OpenedForARole_ShowsOnlyTheRibbonTabsAndSubTabsItsCodesAllow()
        {
            // Monthly tickets (;4) with their log (41) and renewal (43) only.
            AsUserWithCodes(";4;41;43", user => Open(user, form =>
            {
                Assert.Equal(new[] { "riQuanLyVeThang" }, ShownRibbonTabs(form));
                Assert.True(Field<Panel>(form, "ribbonPanel4").Visible);
                Assert.False(Field<Panel>(form, "ribbonPanel1").Visible);
                Assert.True(Field<TabItem>(form, "tabNhatKyVeThang").Visible);
                Assert.True(Field<TabItem>(form, "tabTraCuuVeThang").Visible);
                Assert.False(Field<TabItem>(form, "tabtaoVT").Visible);
                Assert.False(Field<TabItem>(form, "tabMatTheThang").Visible);
            }));
            AsUserWithCodes(AllCodes, user => Open(user, form =>
            {
                Assert.Equal(RibbonTabs, ShownRibbonTabs(form));
                Assert.True(Field<TabItem>(form, "tabtaoVT").Visible);
            }));
        }

        [Fact]
        public void StaffTab_ShowsTheStaffListAndAddsAStaffMember()
        {
            // "MF1" plus seven upper-case hex characters, ten in all. The outer finally deletes
            // this id even if the form or the sign-in failed.
            string id = "MF1" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpperInvariant();
            try
            {
                AsUserWithCodes(AllCodes, user => Open(user, form =>
                {
                    // Clicking the ribbon item switches the panel, and DoEvents lets layout finish
                    // before the position check below.
                    Field<ToolStripItem>(form, "riQuanLiNhanSu").PerformClick();
                    Application.DoEvents();
                    DataGridView grid = Field<DataGridView>(form, "GridViewHuman");
                    // Shown, and what lies at its middle is the list itself, not a sibling over it.
                    Assert.True(grid.Visible);
                    // Left, Top, Width and Height are in the parent's coordinates, so this is the
                    // grid's centre point. GetChildAtPoint returns the topmost child there, so a
                    // sibling drawn over the grid would make this fail.
                    Assert.Same(grid, grid.Parent.GetChildAtPoint(new System.Drawing.Point(grid.Left + grid.Width / 2, grid.Top + grid.Height / 2)));
                    // The signed-in user's own id must be listed under the column "mathe".
                    Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["mathe"].Value) == user.Id);

                    Field<TextBox>(form, "i_TNV_MaThe").Text = id;
                    Field<TextBox>(form, "i_TNV_HoTen").Text = "Nhân viên MainForm1";
                    Field<TextBox>(form, "i_TNV_TaiKhoan").Text = id.ToLowerInvariant();
                    Field<TextBox>(form, "i_TNV_MatKhau").Text = "mk";
                    Field<ComboBox>(form, "i_TNV_ChucVu").SelectedValue = "nh";
                    Field<ComboBox>(form, "i_TNV_GioiTinh").Text = "Nữ";
                    // An empty list means no message box came up while adding.
                    Assert.Empty(Screens.Answer(DialogResult.OK, Field<Button>(form, "btTaoNVThem").PerformClick));
                    // The typed full name is read back from Account, and "Nữ" is stored as Sex
                    // false.
                    Assert.Equal(new object[] { "Nhân viên MainForm1", false }, Screens.Query("select Account, Sex from UserCar where ID = @p0", id).Rows[0].ItemArray);
                }));
            }
            finally
            {
                Screens.Query("delete from UserCar where ID = @p0", id);
            }
        }

        [Fact]
        public void MonthlyTicketTab_ReloadListsTheTicketsFromTheDatabase()
        {
            string card = "MF1" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpperInvariant();
            // An id from 800000000 to 899999999, chosen at random to stay clear of the table's
            // usual RowIDs.
            int rowId = 800000000 + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000;
            // A ticket not yet paid (status 0) that ran out long ago: it is listed, and counts nowhere else.
            Screens.Query(@"insert into TicketMonth (RowID, STT, ID, ProcessDate, Digit, TenKH, CMND, Company, EMail, Address, CarKind, IDPart,
                    DateStart, DateEnd, Note, Amount, ChargesAmount, Status, Account, Images, DayUnLimit)
                    values (@p0, 1, @p1, '2020-01-01', '51A99999', N'Khách MainForm1', '', '', '', '', '', 1, '2020-01-01', '2020-01-31', '', '0', '0', 0, 'mf1', '', '2020-01-01')",
                rowId, card);
            try
            {
                AsUserWithCodes(AllCodes, user => Open(user, form =>
                {
                    Field<ToolStripItem>(form, "riQuanLyVeThang").PerformClick();
                    // Selects the create page before reloading. The reload fills gridViewQLTT,
                    // which is read below.
                    Field<TabControl>(form, "tabControlVT").SelectedTab = Field<TabItem>(form, "tabtaoVT");
                    Field<Button>(form, "btn_ReloadVT").PerformClick();
                    DataGridView grid = Field<DataGridView>(form, "gridViewQLTT");
                    // Single fails both when the card is missing and when it is listed twice.
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["ID"].Value) == card);
                    Assert.Equal("Khách MainForm1", row.Cells["tenkh"].Value);
                }));
            }
            finally
            {
                Screens.Query("delete from TicketMonth where ID = @p0", card);
            }
        }

        // Unpaid tickets of one vehicle type, listed on the ticket tab's search and edit page.
        static void OnTicketEditPage(string part, string[] cards, string[] notes, Action<MainForm1, DataGridView> act)
        {
            // The cards get consecutive RowIDs from rowId up to rowId plus the card count minus
            // one. part must parse as an int because IDPart is numeric, and notes must be at least
            // as long as cards.
            int rowId = 800000000 + Math.Abs(Guid.NewGuid().GetHashCode()) % 100000000;
            for (int i = 0; i < cards.Length; i++)
                Screens.Query(@"insert into TicketMonth (RowID, STT, ID, ProcessDate, Digit, TenKH, CMND, Company, EMail, Address, CarKind, IDPart,
                        DateStart, DateEnd, Note, Amount, ChargesAmount, Status, Account, Images, DayUnLimit)
                        values (@p0, 1, @p1, '2020-01-01', '51A99999', N'Khách MainForm1', '', N'Công ty A', '', '', '', @p2, '2020-01-01', '2020-01-31', @p3, '0', '0', 0, 'mf1', '', '2020-01-01')",
                    rowId + i, cards[i], int.Parse(part), notes[i]);
            try
            {
                AsUserWithCodes(AllCodes, user => Open(user, form =>
                {
                    Field<ToolStripItem>(form, "riQuanLyVeThang").PerformClick();
                    Field<TabControl>(form, "tabControlVT").SelectedTab = Field<TabItem>(form, "tabtaoVT");
                    Field<Button>(form, "btn_ReloadVT").PerformClick();
                    // After the reload, the inner tab control is switched to the search and edit
                    // page, which works on the same gridViewQLTT.
                    Field<TabControl>(form, "tabControl6").SelectedTab = Field<TabItem>(form, "tabTimVeThang");
                    act(form, Field<DataGridView>(form, "gridViewQLTT"));
                }));
            }
            finally
            {
                // The TicketLog rows that the edit page writes for these cards are removed along
                // with the tickets.
                foreach (string card in cards)
                {
                    Screens.Query("delete from TicketMonth where ID = @p0", card);
                    Screens.Query("delete from TicketLog where ID = @p0", card);
                }
            }
        }

        /// <summary>
        /// Each card must appear exactly once in the grid, or Single throws. The selection is
        /// cleared, the first card listed becomes the current cell, and then every listed row is
        /// marked selected.
        /// </summary>
        static void SelectTickets(DataGridView grid, params string[] cards)
        {
            DataGridViewRow[] rows = cards.Select(card => grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["ID"].Value) == card)).ToArray();
            grid.ClearSelection();
            grid.CurrentCell = rows[0].Cells["ID"];
            foreach (DataGridViewRow row in rows) row.Selected = true;
        }

        [Fact]
        public void MonthlyTicketEdit_SavesAChangedEndDateAndACompanyGivenToSeveralTickets()
        {
            string part = Screens.NewPart(), first = "MF1" + Screens.Key(7), second = "MF1" + Screens.Key(7);
            try
            {
                OnTicketEditPage(part, new[] { first, second }, new[] { "", "" }, (form, grid) =>
                {
                    // The button is pressed twice per edit. The first press expects no message,
                    // the fields are changed after it, and the second press runs under
                    // Screens.Answer to collect the save's messages.
                    Button save = Field<Button>(form, "btCSVT_GN");
                    SelectTickets(grid, first);
                    save.PerformClick();
                    Field<DateTimePicker>(form, "tbCSVT_NHH").Value = new DateTime(2020, 3, 31);
                    Assert.Empty(Screens.Answer(DialogResult.OK, save.PerformClick));
                    // A picked date of 31 March is stored as the last second of that day,
                    // 23:59:59.
                    Assert.Equal(new DateTime(2020, 3, 31, 23, 59, 59), Screens.Query("select DateEnd from TicketMonth where ID = @p0", first).Rows[0][0]);

                    SelectTickets(grid, first, second);
                    save.PerformClick();
                    Field<ComboBox>(form, "tbCSVT_Congty").Text = "Công ty B";
                    // Saving several tickets shows "Đã cập nhật" once, where saving a single
                    // ticket showed nothing.
                    Assert.Equal(new[] { "Đã cập nhật" }, Screens.Answer(DialogResult.OK, save.PerformClick));
                    Assert.Equal(new object[] { "Công ty B", "Công ty B" }, Screens.Query("select Company from TicketMonth where ID in (@p0, @p1)", first, second).Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
                });
            }
            finally
            {
                Screens.DeletePart(part);
            }
        }

        [Fact]
        public void MonthlyTicketSearch_FindsTheTicketWhoseNoteHoldsThePercentSignTyped()
        {
            string part = Screens.NewPart(), key = Screens.Key(), wanted = "MF1" + Screens.Key(7), other = "MF1" + Screens.Key(7);
            try
            {
                OnTicketEditPage(part, new[] { wanted, other }, new[] { "Giảm 50% " + key, "Giảm 50 " + key }, (form, grid) =>
                {
                    // If the typed % were used as a LIKE wildcard, the pattern would also match
                    // "Giảm 50 " plus key, since "50", any text, then a space and key fits it. So
                    // exactly one row proves the sign is taken literally.
                    Field<TextBox>(form, "tbCSVT_TIM").Text = "50% " + key;
                    Assert.Equal(new[] { wanted }, Screens.Rows(grid).Select(r => r["id"].ToString()));
                });
            }
            finally
            {
                Screens.DeletePart(part);
            }
        }

        [Fact]
        public void AttendanceTab_ListsARangeOfDaysAndItsExportNamesTheStaffMember()
        {
            // A unique temp folder, which EXCEL_OUTPUT_DIR points the export at. Both are undone
            // in the outer finally.
            string folder = Path.Combine(Path.GetTempPath(), "lorvelio-mf1-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("EXCEL_OUTPUT_DIR", folder);
            try
            {
                AsUserWithCodes(AllCodes, user =>
                {
                    // Two shifts on consecutive days at different computers, both inside the range
                    // picked below.
                    Screens.Query("insert into WorkAssign (ID, TimeStart, TimeEnd, Computer) values (@p0, '2024-05-19 07:00', '2024-05-19 11:00', 'PC1')", user.Id);
                    Screens.Query("insert into WorkAssign (ID, TimeStart, TimeEnd, Computer) values (@p0, '2024-05-20 07:00', '2024-05-20 11:30', 'PC2')", user.Id);
                    try
                    {
                        Open(user, form =>
                        {
                            Field<ToolStripItem>(form, "riQuanLiNhanSu").PerformClick();
                            Field<TabControl>(form, "tabControNS").SelectedTab = Field<TabItem>(form, "tab_DoBangChamCong");
                            DataGridView staff = Field<DataGridView>(form, "GridViewHumanKeeper");
                            // Makes the signed-in user current in the staff grid, matching on the
                            // first column.
                            staff.CurrentCell = staff.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == user.Id).Cells[0];
                            // Range mode, which uses both dates below: 19 and 20 May take in both
                            // shifts.
                            Field<RadioButton>(form, "raDayMany").Checked = true;
                            Field<DateTimePicker>(form, "InputDayBegin").Value = new DateTime(2024, 5, 19);
                            Field<DateTimePicker>(form, "InputDayEnd").Value = new DateTime(2024, 5, 20);
                            Field<Button>(form, "btDoChamcong").PerformClick();
                            // Sorted so that the check does not depend on the order the grid lists
                            // the shifts in.
                            Assert.Equal(new[] { "PC1", "PC2" }, Screens.Rows(Field<DataGridView>(form, "gvNhanSu_ChamCong")).Select(r => r["computer"].ToString()).OrderBy(c => c));

                            // What XUẤT EXCEL runs on its own thread.
                            typeof(MainForm1).GetMethod("XuatExcelChamCong", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                            // Called directly on the test thread, so an exception fails the test.
                            // The file lands in the folder as Book1.xlsx, and its A1 cell must
                            // name the staff member.
                            Assert.Contains("NHÂN VIÊN " + user.NameUser + " ", XlsxCells.Read(Path.Combine(folder, "Book1.xlsx"))["A1"]);
                        });
                    }
                    finally
                    {
                        Screens.Query("delete from WorkAssign where ID = @p0", user.Id);
                    }
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("EXCEL_OUTPUT_DIR", null);
                // Removes whatever the export wrote, but only if the export got as far as creating
                // the folder.
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void VehicleTypeTab_ListsTheTypesWhenItOpensAndShowsAnAddedOne()
        {
            string existing = Screens.NewPart(), added = null;
            try
            {
                AsUserWithCodes(AllCodes, user => Open(user, form =>
                {
                    Field<ToolStripItem>(form, "riQuanLyTheXe").PerformClick();
                    Field<TabControl>(form, "tabControlXe").SelectedTab = Field<TabItem>(form, "tab_QuanLyLoaiXe");
                    DataGridView types = Field<DataGridView>(form, "gridLoaiXe");
                    Assert.Contains(existing, Screens.Rows(types).Select(r => r["id"].ToString()));
                    // The grid must list the same ids, in the same order, as PartProcess.getPart
                    // returns them.
                    Assert.Equal(PartProcess.getPart().Rows.Cast<System.Data.DataRow>().Select(r => r["id"].ToString()), Screens.Rows(types).Select(r => r["id"].ToString()));

                    // The code box is already filled when the tab opens. It is kept in added so
                    // that the finally block deletes the new type even if a later step fails.
                    added = Field<TextBox>(form, "i_TaoLoaiXe_Ma").Text;
                    Field<TextBox>(form, "i_TaoLoaiXe_Ten").Text = "Loại " + Screens.Key();
                    Field<TextBox>(form, "i_TaoLoaiXe_Kyhieu").Text = Screens.Key(4);
                    Field<TextBox>(form, "i_TaoLoaiXe_tien").Text = "5000";
                    Field<TextBox>(form, "i_TaoLoaiXe_Limit").Text = "0";
                    Assert.Empty(Screens.Answer(DialogResult.OK, Field<Button>(form, "btThemLoaiXe").PerformClick));
                    // The new type appears in the same grid without reopening the tab.
                    Assert.Contains(added, Screens.Rows(types).Select(r => r["id"].ToString()));
                }));
            }
            finally
            {
                Screens.DeletePart(existing);
                if (added != null) Screens.DeletePart(added);
            }
        }

        [Fact]
        public void CardSearchTab_AsksToCheckTheEntries_WhenTheCardNumberIsNotANumber()
        {
            string part = Screens.NewPart(), card = Screens.Key();
            // A card row whose Type is the new vehicle type, so the search below can find it.
            Screens.Query("insert into SmartCard (Identify, ID, [Using], [Type]) values (1, @p0, 1, @p1)", card, int.Parse(part));
            try
            {
                AsUserWithCodes(AllCodes, user => Open(user, form =>
                {
                    Field<ToolStripItem>(form, "riQuanLyTheXe").PerformClick();
                    // The tab is reached through its panel's TabItem.
                    Field<TabControl>(form, "groupNhanDangTheChip").SelectedTab = Field<DevComponents.DotNetBar.TabControlPanel>(form, "tabControlPanel10").TabItem;
                    Field<TextBox>(form, "tb_timKiemTheChip").Text = card;
                    // Typing in the search box copies the card code into the code box.
                    Assert.Equal(card, Field<TextBox>(form, "tb_timKiemTheChipMa").Text);
                    // "x1" is not a number, so saving must stop with the check-your-entries
                    // message.
                    Field<TextBox>(form, "tbTimTheChipSTT").Text = "x1";
                    Assert.Equal(new[] { "Vui lòng kiểm tra thông tin" }, Screens.Answer(DialogResult.OK, Field<Button>(form, "btTimTheChipLuu").PerformClick));
                }));
            }
            finally
            {
                Screens.Query("delete from SmartCard where ID = @p0", card);
                Screens.DeletePart(part);
            }
        }

        [Fact]
        public void RevenueTab_ShowsTheSavedFormulaOfTheChosenType()
        {
            string part = Screens.NewPart();
            // A formula row of kind 1 for the new type. Normal1 (3000), Normal2 (5000), HourBegin
            // (6) and HourEnd (18) should appear in the four inputs read below, in that order.
            Screens.Query("insert into Computer (ID, IDPart, Normal1, Normal2, Normal3, Night, HourBegin, HourEnd) values (1, @p0, 3000, 5000, 0, 0, 6, 18)", int.Parse(part));
            try
            {
                AsUserWithCodes(AllCodes, user => Open(user, form =>
                {
                    ComboBox types = Field<ComboBox>(form, "cbxLoaiXe");
                    // Clearing the selection first makes the next assignment a real change, so the
                    // combo's selection handling runs even if this type was already chosen.
                    types.SelectedIndex = -1;
                    types.SelectedValue = int.Parse(part);
                    Assert.Equal(new[] { 3000, 5000, 6, 18 }, new[] { "inputGiaThuong", "inputGiaDem", "inputTGDBD", "inputTGDKT" }.Select(name => Field<DevComponents.Editors.IntegerInput>(form, name).Value));
                }));
            }
            finally
            {
                Screens.DeletePart(part);
            }
        }

        [Fact]
        public void ProgressiveFormulaTab_SavesAFormulaThatAddsNoBands()
        {
            string part = Screens.NewPart();
            // A kind 2 row with IsAdd 1. The save below must rewrite Normal1 and clear IsAdd.
            Screens.Query("insert into Computer (ID, IDPart, Normal1, Normal2, Normal3, Night, HourBegin, HourEnd, HourBeginPT, HourEndPT, Normal4, IsAdd, UnitTicket, MoneyTicket) values (2, @p0, 2000, 4000, 1000, 0, 1, 2, 0, 0, 1, 1, 0, 0)", int.Parse(part));
            try
            {
                AsUserWithCodes(AllCodes, user => Open(user, form =>
                {
                    Field<ToolStripItem>(form, "riQuanLyDoanhThu").PerformClick();
                    Field<TabControl>(form, "tabControlDT").SelectedTab = Field<TabItem>(form, "tab_CongThucTinhTienEvleVan");
                    // Puts the page into edit mode before the type and the prices are chosen.
                    Field<Button>(form, "btChinhSuaTT2").PerformClick();
                    ComboBox types = Field<ComboBox>(form, "comLoaiXe_CapNhat");
                    types.SelectedIndex = -1;
                    types.SelectedValue = int.Parse(part);
                    Field<TextBox>(form, "txtGio1").Text = "3000";
                    Field<TextBox>(form, "txtGio2").Text = "5000";
                    Field<TextBox>(form, "txtGio3").Text = "1000";
                    Field<RadioButton>(form, "cbDonmoc").Checked = true;
                    Assert.Equal(new[] { "Đã cập nhật" }, Screens.Answer(DialogResult.OK, Field<Button>(form, "btnCapNhat_GiaTien").PerformClick));
                    // Normal1 comes back as the double 3000.0, and IsAdd as the int 0.
                    Assert.Equal(new object[] { 3000.0, 0 }, Screens.Query("select Normal1, IsAdd from Computer where ID = 2 and IDPart = @p0", int.Parse(part)).Rows[0].ItemArray);
                }));
            }
            finally
            {
                Screens.DeletePart(part);
            }
        }

        [Fact]
        public void MonthlyTicketInOutTab_ExportBeforeASearchEndsQuietly()
        {
            AsUserWithCodes(AllCodes, user => Open(user, form =>
            {
                // What XUẤT EXCEL runs on its own thread, where an exception ends the program.
                typeof(MainForm1).GetMethod("pbtExcelChiTietVR", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            }));
        }

        [Fact]
        public void RevenueStatistics_OverSeveralDaysCountsTheEntriesOfEachDay()
        {
            string part = Screens.NewPart(), car = Screens.Key();
            // The same plate enters twice on two days within the range, under the new type, so
            // that type's "xevao" count for the range must be 2.
            Screens.Query("insert into Car (ID, TimeStart, Digit, IDTicketMonth, IDPart, MatThe) values (@p0, '2024-06-10 08:00', @p0, '', @p1, 0), (@p0, '2024-06-11 17:00', @p0, '', @p1, 0)", car, part);
            try
            {
                AsUserWithCodes(AllCodes, user => Open(user, form =>
                {
                    Field<ToolStripItem>(form, "riQuanLyDoanhThu").PerformClick();
                    Field<TabControl>(form, "tabControlDT").SelectedTab = Field<TabItem>(form, "tab_TKeDoanhThu");
                    // Several-days mode, so both dates apply. 10 to 12 June covers both entries.
                    Field<RadioButton>(form, "raNHIEUNGAY").Checked = true;
                    Field<DateTimePicker>(form, "NGAYBD").Value = new DateTime(2024, 6, 10);
                    Field<DateTimePicker>(form, "NGAYKT").Value = new DateTime(2024, 6, 12);
                    Field<Button>(form, "btDoDoanhThu").PerformClick();
                    Assert.Equal("2", Screens.Rows(Field<DataGridView>(form, "gridViewThongKe")).Single(r => r["id"].ToString() == part)["xevao"].ToString());
                }));
            }
            finally
            {
                Screens.Query("delete from Car where ID = @p0", car);
                Screens.DeletePart(part);
            }
        }

        [Fact]
        public void MonthlyTicketLogTab_ListsTheLogOfTheRangeAndNarrowsToTheChosenAction()
        {
            string key = Screens.Key(), wanted = "Gia hạn " + key;
            // Two log rows under the same ticket id, one with the wanted action and one with
            // another. Both are dated now, so they fall inside the range the tab shows.
            Screens.Query("insert into TicketLog (ProcessType, ID, DateProcess, Digit, TenKH, IDPart) values (@p0, @p1, getdate(), '29A', N'Khách', N'Xe máy'), (@p2, @p1, getdate(), '29A', N'Khách', N'Xe máy')", wanted, key, "Khác " + key);
            try
            {
                AsUserWithCodes(AllCodes, user => Open(user, form =>
                {
                    Field<ToolStripItem>(form, "riQuanLyVeThang").PerformClick();
                    Field<TabControl>(form, "tabControlVT").SelectedTab = Field<TabItem>(form, "tabNhatKyVeThang");
                    DataGridView grid = Field<DataGridView>(form, "gvHeThong_XemThongTin");
                    Field<Button>(form, "btXemNhatKy").PerformClick();
                    // Before an action is chosen, both rows of this ticket are listed. Sorting
                    // puts "Gia hạn" before "Khác".
                    Assert.Equal(new[] { wanted, "Khác " + key }, Screens.Rows(grid).Where(r => r["ID"].ToString() == key).Select(r => r["ProcessType"].ToString()).OrderBy(t => t));

                    ComboBox actions = Field<ComboBox>(form, "cb_LoaiThaoTac");
                    // FindStringExact returns -1 if the combo does not list the action, which
                    // would leave nothing chosen.
                    actions.SelectedIndex = actions.FindStringExact(wanted);
                    Field<Button>(form, "btXemNhatKy").PerformClick();
                    // With the action chosen, the whole grid narrows to the wanted row alone, not
                    // just this ticket's rows.
                    Assert.Equal(new[] { wanted }, Screens.Rows(grid).Select(r => r["ProcessType"].ToString()));
                }));
            }
            finally
            {
                Screens.Query("delete from TicketLog where ID = @p0", key);
            }
        }

        [Fact]
        public void RoleTab_TicksTheChosenRolesCodesAndSavesTheTickedOnes()
        {
            // The first of z0 to z9 not yet in Functional. First throws if all ten are taken.
            string role = Enumerable.Range(0, 10).Select(i => "z" + i).First(id => Screens.Query("select count(*) from Functional where ID = @p0", id).Rows[0][0].ToString() == "0");
            Screens.Query("insert into Functional (ID, Name, Sec) values (@p0, @p1, ';11;12')", role, "Vai trò " + role);
            try
            {
                AsUserWithCodes(AllCodes, user => Open(user, form =>
                {
                    Field<ToolStripItem>(form, "riQuanLyHeThong").PerformClick();
                    Field<TabControl>(form, "tabControlHT").SelectedTab = Field<TabItem>(form, "tabPhanQuyenTruyCap");
                    ComboBox roles = Field<ComboBox>(form, "cbTaiKhoan");
                    roles.SelectedIndex = roles.FindStringExact("Vai trò " + role);
                    TreeView tree = Field<TreeView>(form, "treeViewSec");
                    // The top nodes are groups, and each child's Tag holds one code such as ";11".
                    // Only the role's codes 11 and 12 come up ticked.
                    Assert.Equal(new[] { ";11", ";12" }, tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Where(n => n.Checked).Select(n => n.Tag.ToString()));

                    // The second group's first child. The check below shows it saves as ";21",
                    // appended after the codes already held.
                    tree.Nodes[1].Nodes[0].Checked = true;
                    Assert.Equal(new[] { "Cập nhật thành công" }, Screens.Answer(DialogResult.OK, Field<Button>(form, "btLuuSec").PerformClick));
                    Assert.Equal(";11;12;21", FunctionalProcess.getFunctionalSec(role));
                }));
            }
            finally
            {
                Screens.Query("delete from Functional where ID = @p0", role);
            }
        }
    }
}
