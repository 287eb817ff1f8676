extern alias lorvelio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using SqlCommand = lorvelio::System.Data.SqlClient.SqlCommand;
using SqlConnection = lorvelio::System.Data.SqlClient.SqlConnection;
using SqlDataAdapter = lorvelio::System.Data.SqlClient.SqlDataAdapter;
using TabControl = DevComponents.DotNetBar.TabControl;
using TabItem = DevComponents.DotNetBar.TabItem;

namespace LorveLio.Tests
{
    // MainForm1, the older ribbon window SignIn opens, built with its designer part and opened for a
    // signed-in user as SignIn opens it.
    public class MainForm1Tests
    {
        static T Field<T>(MainForm1 form, string name)
        {
            return (T)typeof(MainForm1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        // Runs the action and closes each message box it shows; returns their texts in order.
        static List<string> Answering(Action action)
        {
            var messages = new List<string>();
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                messages.Add(text == null ? box.Text : (string)text.GetValue(box));
                box.Close();
            };
            answer.Start();
            try { action(); }
            finally { answer.Stop(); answer.Dispose(); }
            return messages;
        }

        static void Open(UserCar user, Action<MainForm1> check)
        {
            ServerConfigObj saved = MyServerConfig.serverConfigObj;
            PorttableObj savedPorts = PorttableConfig.PorttableObj;
            MyServerConfig.serverConfigObj = new ServerConfigObj();
            PorttableConfig.PorttableObj = new PorttableObj();
            MainForm1 form = null;
            try
            {
                form = new MainForm1(user);
                form.Show();
                Application.DoEvents();
                check(form);
            }
            finally
            {
                if (form != null) { Answering(form.Close); form.Dispose(); }
                MyServerConfig.serverConfigObj = saved;
                PorttableConfig.PorttableObj = savedPorts;
            }
        }

        static void Shot(Form form, string name)
        {
            string dir = Environment.GetEnvironmentVariable("MAINFORM1_SHOTS");
            if (string.IsNullOrEmpty(dir)) return;
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
            var p = System.Diagnostics.Process.Start("sh", "-c \"xwd -root -display $DISPLAY | convert xwd:- " + System.IO.Path.Combine(dir, name + ".png") + "\"");
            p.WaitForExit();
        }

        static DataTable Query(string sql, params object[] values)
        {
            using (var connection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["LorveLio"].ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                var table = new DataTable();
                new SqlDataAdapter(command).Fill(table);
                return table;
            }
        }

        static readonly string[] RibbonTabs = { "riQuanLiNhanSu", "riQuanLyDoanhThu", "riQuanLyTheXe", "riQuanLyVeThang", "riQuanLyHeThong", "riQuanLyXeVaoRa" };

        static string[] ShownRibbonTabs(MainForm1 form)
        {
            return RibbonTabs.Where(name => Field<ToolStripItem>(form, name).Available).ToArray();
        }

        [Fact]
        public void OpenedForARole_ShowsOnlyTheRibbonTabsAndSubTabsItsCodesAllow()
        {
            string key = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            string role = "T18" + key, user = "mf1" + key.ToLowerInvariant();
            // Monthly tickets (;4) with their log (41) and renewal (43) only.
            Query("insert into Functional (ID, Name, Sec) values (@p0, @p1, ';4;41;43')", role, "Vai trò " + key);
            Query("insert into UserCar (ID, Account, Pass, NameUser, Sex, Working, IDFunct) values (@p0, @p1, 'mk', @p2, 1, 1, @p3)", user, "Nhân viên " + key, user, role);
            try
            {
                Open(new UserCarProcess(user, "mk").UserCar, form =>
                {
                    Shot(form, "role");
                    Assert.Equal(new[] { "riQuanLyVeThang" }, ShownRibbonTabs(form));
                    Assert.True(Field<Panel>(form, "ribbonPanel4").Visible);
                    Assert.False(Field<Panel>(form, "ribbonPanel1").Visible);
                    Assert.True(Field<TabItem>(form, "tabNhatKyVeThang").Visible);
                    Assert.True(Field<TabItem>(form, "tabTraCuuVeThang").Visible);
                    Assert.False(Field<TabItem>(form, "tabtaoVT").Visible);
                    Assert.False(Field<TabItem>(form, "tabMatTheThang").Visible);
                });
                Open(new UserCarProcess("admin", "admin").UserCar, form =>
                {
                    Assert.Equal(RibbonTabs, ShownRibbonTabs(form));
                    Assert.True(Field<TabItem>(form, "tabtaoVT").Visible);
                });
            }
            finally
            {
                Query("delete from UserCar where ID = @p0", user);
                Query("delete from Functional where ID = @p0", role);
                Query("delete from [Log] where NguoiXuLy = @p0", user);
            }
        }

        [Fact]
        public void MonthlyTicketTab_ReloadListsTheTicketsFromTheDatabase()
        {
            string card = "MF1" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpperInvariant();
            int rowId = Convert.ToInt32(Query("select isnull(max(RowID), 0) + 1 from TicketMonth").Rows[0][0]);
            Query(@"insert into TicketMonth (RowID, STT, ID, ProcessDate, Digit, TenKH, CMND, Company, EMail, Address, CarKind, IDPart,
                    DateStart, DateEnd, Note, Amount, ChargesAmount, Status, Account, Images, DayUnLimit)
                    values (@p0, 1, @p1, getdate(), '51A99999', N'Khách MainForm1', '', '', '', '', '', 1, getdate(), getdate() + 30, '', '0', '0', 1, 'admin', '', getdate())",
                rowId, card);
            try
            {
                Open(new UserCarProcess("admin", "admin").UserCar, form =>
                {
                    Field<ToolStripItem>(form, "riQuanLyVeThang").PerformClick();
                    Field<TabControl>(form, "tabControlVT").SelectedTab = Field<TabItem>(form, "tabtaoVT");
                    Field<Button>(form, "btn_ReloadVT").PerformClick();
                    Shot(form, "tickets");
                    DataGridView grid = Field<DataGridView>(form, "gridViewQLTT");
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["ID"].Value) == card);
                    Assert.Equal("Khách MainForm1", row.Cells["tenkh"].Value);
                });
            }
            finally
            {
                Query("delete from TicketMonth where ID = @p0", card);
            }
        }
    }
}
