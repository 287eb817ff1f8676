/*
 * The main window's first tab ("Tổng quan"): four counters (all cards, cards in use, monthly
 * tickets still valid, tickets expiring within ExpiringDays), the monthly tickets per vehicle type
 * and today's entries, exits and takings per vehicle type, each table ending with a TỔNG CỘNG row.
 * The shortcut buttons ask the main window to open a feature through ActionRequested.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
    public class DashboardControl : UserControl
    {
        /// <summary>A ticket whose end date is at most this many days away counts as expiring.</summary>
        internal const int ExpiringDays = 7;
        /// <summary>Returning to the tab reloads the figures once they are older than this.</summary>
        private static readonly TimeSpan StaleAfter = TimeSpan.FromMinutes(1);

        /// <summary>
        /// Each text is both a button caption and the Tag passed to ActionRequested.
        /// </summary>
        private static readonly string[] Shortcuts = { "Quản lý vé tháng", "Gia hạn vé tháng", "Thống kê doanh thu", "Tra cứu vào ra" };

        /// <summary>
        /// Starts at MinValue so the first RefreshIfStale always loads.
        /// </summary>
        private DateTime _loadedAt = DateTime.MinValue;
        private Label lblTotalCards;
        private Label lblCardsInUse;
        private Label lblValidTickets;
        private Label lblExpiringTickets;
        private Label lblUpdated;
        private Button btnRefresh;
        private DataGridView gridMonthly;
        private DataGridView gridRevenue;

        public event EventHandler<DashboardActionEventArgs> ActionRequested;

        public DashboardControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode) RefreshData();
        }

        public void ApplyTheme()
        {
            ModernTheme.Apply(this);
        }

        /// <summary>
        /// With StaleAfter at one minute, figures loaded at 10:00:00 are reused until 10:01:00,
        /// after which returning to the tab reloads them.
        /// </summary>
        public void RefreshIfStale()
        {
            if (DateTime.Now - _loadedAt >= StaleAfter) RefreshData();
        }

        /// <summary>Reads the counters and both tables again; a failed read says so under the buttons.</summary>
        public void RefreshData()
        {
            // Stamped before the queries, so a failed load also counts as fresh and the next
            // automatic retry waits until StaleAfter has passed again; btnRefresh retries at once.
            _loadedAt = DateTime.Now;
            DateTime today = DateTime.Today;
            // A single row comes back even for an empty table, but its sum is then NULL, which
            // Count shows as 0.
            DataTable cards = UsingSql.Query("select count(*), sum(case when [Using] = 1 then 1 else 0 end) from smartcard");
            // Only the latest row (highest RowID) of each ticket ID counts, and only if its Status
            // is 0 or 1. Days are counted by calendar date: a ticket ending today or within
            // ExpiringDays is both valid and expiring, e.g. ending in 5 days counts in HieuLuc and
            // SapHetHan, in 8 days only in HieuLuc, yesterday only in HetHan. Tickets without a
            // matching part are grouped as Khác.
            DataTable monthly = UsingSql.Query(@"select isnull(p.Name, N'Khác') as LoaiXe,
sum(case when datediff(day, getdate(), t.DateEnd) >= 0 then 1 else 0 end) as HieuLuc,
sum(case when datediff(day, getdate(), t.DateEnd) between 0 and @days then 1 else 0 end) as SapHetHan,
sum(case when datediff(day, getdate(), t.DateEnd) < 0 then 1 else 0 end) as HetHan
from ticketmonth t left join part p on p.ID = t.IDPart
where t.RowID in (select max(RowID) from ticketmonth group by ID) and t.Status in (0, 1)
group by p.Name order by p.Name", new SqlParameter("@days", ExpiringDays));
            // Today is the half-open range from midnight to the next midnight; a car entering and
            // leaving today counts once in each column, and takings are counted only for cars that
            // left today. The part ID is compared as text because c.IDPart is matched against its
            // nvarchar form.
            DataTable revenue = UsingSql.Query(@"select isnull(p.Name, N'Khác') as LoaiXe,
sum(case when c.TimeStart >= @from and c.TimeStart < @to then 1 else 0 end) as XeVao,
sum(case when c.TimeEnd >= @from and c.TimeEnd < @to then 1 else 0 end) as XeRa,
sum(case when c.TimeEnd >= @from and c.TimeEnd < @to then isnull(c.Cost, 0) else 0 end) as TienThu
from car c left join part p on convert(nvarchar(50), p.ID) = c.IDPart
where (c.TimeStart >= @from and c.TimeStart < @to) or (c.TimeEnd >= @from and c.TimeEnd < @to)
group by p.Name order by p.Name", new SqlParameter("@from", today), new SqlParameter("@to", today.AddDays(1)));
            // Any failed read keeps the previous figures and tables, replacing only the status
            // text.
            if (cards == null || monthly == null || revenue == null)
            {
                lblUpdated.Text = "Không tải được số liệu, hãy kiểm tra kết nối cơ sở dữ liệu.";
                return;
            }

            // The totals are appended before display, so each grid ends with its TỔNG CỘNG row and
            // the two ticket counters read the summed HieuLuc and SapHetHan columns.
            DataRow ticketTotal = AddTotalRow(monthly);
            AddTotalRow(revenue);
            lblTotalCards.Text = Count(cards.Rows[0][0]);
            lblCardsInUse.Text = Count(cards.Rows[0][1]);
            lblValidTickets.Text = Count(ticketTotal[1]);
            lblExpiringTickets.Text = Count(ticketTotal[2]);
            ShowTable(gridMonthly, monthly, "Loại xe", "Hiệu lực", "Sắp hết hạn", "Hết hạn");
            ShowTable(gridRevenue, revenue, "Loại xe", "Lượt vào", "Lượt ra", "Tiền thu");
            lblUpdated.Text = "Cập nhật lúc " + _loadedAt.ToString("HH:mm:ss dd/MM/yyyy");
        }

        /// <summary>Appends TỔNG CỘNG with the sum of each number column, and returns it.</summary>
        private static DataRow AddTotalRow(DataTable table)
        {
            // The row is added only after summing, so the total does not count itself; NULL cells
            // count as 0.
            DataRow total = table.NewRow();
            total[0] = "TỔNG CỘNG";
            for (int i = 1; i < table.Columns.Count; i++)
            {
                decimal sum = 0;
                foreach (DataRow row in table.Rows)
                    sum += row[i] == DBNull.Value ? 0 : Convert.ToDecimal(row[i]);
                total[i] = sum;
            }
            table.Rows.Add(total);
            return total;
        }

        /// <summary>
        /// Headers are matched by column position, and every column after the first, the name
        /// column, gets thousands separators.
        /// </summary>
        private static void ShowTable(DataGridView grid, DataTable table, params string[] headers)
        {
            grid.DataSource = table;
            for (int i = 0; i < headers.Length && i < grid.Columns.Count; i++)
            {
                grid.Columns[i].HeaderText = headers[i];
                if (i > 0) grid.Columns[i].DefaultCellStyle.Format = "#,##0";
            }
        }

        private static string Count(object value)
        {
            return (value == DBNull.Value ? 0 : Convert.ToDecimal(value)).ToString("#,##0");
        }

        /// <summary>
        /// The clicked button's Tag names the feature; with no subscriber the click does nothing.
        /// </summary>
        private void Shortcut_Click(object sender, EventArgs e)
        {
            EventHandler<DashboardActionEventArgs> handler = ActionRequested;
            if (handler != null) handler(this, new DashboardActionEventArgs(Convert.ToString(((Control)sender).Tag)));
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// The fill panel is added first and the top-docked panels after it, so docking puts the
        /// counters at the very top, the buttons beneath them and the tables in the remaining
        /// space. The refresh button takes index 0, so the shortcuts are named btnShortcut1 to
        /// btnShortcut4.
        /// </summary>
        private void InitializeComponent()
        {
            TableLayoutPanel metrics = new TableLayoutPanel { Dock = DockStyle.Top, Height = 104, ColumnCount = 4, RowCount = 1, Padding = new Padding(8) };
            lblTotalCards = AddMetric(metrics, "Tổng thẻ xe");
            lblCardsInUse = AddMetric(metrics, "Thẻ đang dùng");
            lblValidTickets = AddMetric(metrics, "Vé tháng còn hiệu lực");
            lblExpiringTickets = AddMetric(metrics, "Vé sắp hết hạn (" + ExpiringDays + " ngày)");

            FlowLayoutPanel actions = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(8, 6, 8, 0) };
            btnRefresh = new Button { Name = "btnRefresh", Text = "LÀM MỚI", Size = new Size(110, 34) };
            btnRefresh.Click += btnRefresh_Click;
            actions.Controls.Add(btnRefresh);
            foreach (string feature in Shortcuts)
            {
                Button shortcut = new Button { Name = "btnShortcut" + actions.Controls.Count, Text = feature, Tag = feature, AutoSize = true, Height = 34 };
                shortcut.Click += Shortcut_Click;
                actions.Controls.Add(shortcut);
            }
            lblUpdated = new Label { AutoSize = true, Margin = new Padding(12, 10, 0, 0) };
            actions.Controls.Add(lblUpdated);

            TableLayoutPanel tables = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1, Padding = new Padding(8) };
            gridMonthly = AddTable(tables, "Tổng hợp vé tháng theo loại xe");
            gridRevenue = AddTable(tables, "Tổng hợp doanh thu trong ngày");

            Controls.Add(tables);
            Controls.Add(actions);
            Controls.Add(metrics);
            Name = "DashboardControl";
            Size = new Size(1098, 636);
        }

        /// <summary>
        /// Each call adds one 25% column, so the four counters share the row equally; the value
        /// label is added before the title so the top-docked title sits above it.
        /// </summary>
        private static Label AddMetric(TableLayoutPanel metrics, string title)
        {
            metrics.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            Panel card = new Panel { Dock = DockStyle.Fill, Margin = new Padding(6), BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
            Label value = new Label { Dock = DockStyle.Fill, Text = "0", TextAlign = ContentAlignment.MiddleLeft, Font = new Font("Segoe UI", 20f, FontStyle.Bold) };
            card.Controls.Add(value);
            card.Controls.Add(new Label { Dock = DockStyle.Top, Height = 24, Text = title });
            metrics.Controls.Add(card);
            return value;
        }

        /// <summary>
        /// Each call adds one 50% column, so the two tables split the width.
        /// </summary>
        private static DataGridView AddTable(TableLayoutPanel tables, string title)
        {
            tables.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            Panel panel = new Panel { Dock = DockStyle.Fill, Margin = new Padding(6) };
            DataGridView grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            panel.Controls.Add(grid);
            panel.Controls.Add(new Label { Dock = DockStyle.Top, AutoSize = true, Text = title, Font = new Font("Segoe UI", 13f, FontStyle.Bold) });
            tables.Controls.Add(panel);
            return grid;
        }
    }
}
