/*
 * Drives a two-tab revenue screen for the parking lot. The in/out tab reads either one day or a
 * date-time range from pickers that ApplyRevenueDateMode keeps consistent, turns them into a
 * half-open [StartDate, EndDate) interval plus an optional employee filter, loads per-vehicle-type
 * totals into gridViewThongKe, and exports overall or detailed Excel reports from the same inputs.
 * The monthly-pass tab fills its filter combos, queries transactions for an inclusive date range,
 * and shows them with a count and new/renewal sums. It then exports the bound table with a summary
 * block. The overall export reuses the table last loaded into the grid, so a search must run
 * before it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using LorveLio.C.Controller;

namespace LorveLio
{
    public class RevenueStatisticsForm : LegacyFeatureFormBase
    {
        /// <summary>
        /// Employee display text captured by the last in/out grid load; empty means all employees.
        /// </summary>
        private string selectedShift = string.Empty;
        private System.ComponentModel.IContainer components = null;
        private TabControl revenueTabs;
        private TabPage tabRevenueOverall;
        private TabPage tabMonthlyRevenue;
        private Panel monthlyFilterPanel;
        private FlowLayoutPanel monthlyFilterFlow;
        private Label lblMonthlyFrom;
        private DateTimePicker dtMonthlyFrom;
        private Label lblMonthlyTo;
        private DateTimePicker dtMonthlyTo;
        private Label lblMonthlyVehicle;
        private ComboBox cboMonthlyVehicle;
        private Label lblMonthlyEmployee;
        private ComboBox cboMonthlyEmployee;
        private Label lblMonthlyTransaction;
        private ComboBox cboMonthlyTransaction;
        private Button btnMonthlySearch;
        private Button btnMonthlyExport;
        private Label lblMonthlyCustomer;
        private TextBox txtMonthlyCustomer;
        private FlowLayoutPanel monthlySummaryPanel;
        private Label lblMonthlyCount;
        private Label lblMonthlyTotal;
        private Label lblMonthlyCreate;
        private Label lblMonthlyRenew;
        private DataGridView gridMonthlyRevenue;
        private DataGridViewTextBoxColumn colMonthlyStt;
        private DataGridViewTextBoxColumn colMonthlyDate;
        private DataGridViewTextBoxColumn colMonthlyTransaction;
        private DataGridViewTextBoxColumn colMonthlyCard;
        private DataGridViewTextBoxColumn colMonthlyDigit;
        private DataGridViewTextBoxColumn colMonthlyCustomer;
        private DataGridViewTextBoxColumn colMonthlyVehicle;
        private DataGridViewTextBoxColumn colMonthlyFrom;
        private DataGridViewTextBoxColumn colMonthlyTo;
        private DataGridViewTextBoxColumn colMonthlyAmount;
        private DataGridViewTextBoxColumn colMonthlyEmployee;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private TableLayoutPanel overallLayout;
        private TableLayoutPanel statisticsContentLayout;
        private TableLayoutPanel exportActionsLayout;
        private FlowLayoutPanel exportScopePanel;
        private Label lblExportScope;
        private DevComponents.DotNetBar.ButtonX btTinhHinhGiaoCa;
        private RadioButton rbVangLai;
        private RadioButton rbVeThang;
        private RadioButton rbTatCa;
        /// <summary>
        /// Thin strip docked at the bottom of the in/out panel and hidden by default; SetBusy shows
        /// it while an Excel report is being built.
        /// </summary>
        private PictureBox pictureBox7;
        private DataGridViewX gridViewThongKe;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        /// <summary>
        /// Bound to the XETON column of the report table, shown as vehicles still parked.
        /// </summary>
        private DataGridViewTextBoxColumn Column33;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private DevComponents.DotNetBar.ButtonX ExcelTongQuat;
        private DevComponents.DotNetBar.ButtonX btExcelThuTienThang;
        private DevComponents.DotNetBar.ButtonX btExcelChiTiet;
        private GroupBox groupSearchInOut;
        private ComboBox cb_chonca;
        private DevComponents.DotNetBar.LabelX lb_Chonca;
        private GroupBox groupBox5;
        private DevComponents.DotNetBar.ButtonX btDoDoanhThu;
        private DateTimePicker GIOKT;
        private DateTimePicker GIOBD;
        /// <summary>
        /// Never editable: ApplyRevenueDateMode disables it in both modes and, in one-day mode,
        /// keeps it at midnight of NGAYDO.
        /// </summary>
        private DateTimePicker GIODO;
        private DateTimePicker NGAYKT;
        private DateTimePicker NGAYBD;
        private DateTimePicker NGAYDO;
        private RadioButton raNHIEUNGAY;
        private RadioButton ra1NGAY;
        private DevComponents.DotNetBar.LabelX lbSearchInOutDayEnd;
        private DevComponents.DotNetBar.LabelX lbSearchInOutDayBegin;
        private DevComponents.DotNetBar.TabItem tab_TKeDoanhThu;

        public RevenueStatisticsForm()
        {
            InitializeComponent();
            // The data loads below need live services, so they are skipped when the form is opened
            // in the Visual Studio designer.
            if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime)
            {
                ConfigureDesignerFeature("Thống kê doanh thu", "tabControlPanel2");
                WireLiveEvents();
                ModernTheme.Apply(this);
                try
                {
                    // LoadMonthlyRevenue reports its own failures in a message box, so this catch
                    // only sees failures from the employee list or the filter-option lookups.
                    InitializeOverallRevenue();
                    InitializeMonthlyRevenue();
                }
                catch (Exception ex)
                {
                    // Clears the grid and resets the summary labels to zero before overwriting the
                    // count label; with the other order the error text would be replaced by "Số
                    // giao dịch: 0".
                    GridViewPerformance.Bind(gridMonthlyRevenue, null);
                    UpdateMonthlyRevenueSummary(null);
                    lblMonthlyCount.Text = "Chưa tải được dữ liệu";
                    UserActivityLogger.Write("Lỗi tải doanh thu vé tháng", "Thống kê doanh thu", ex.Message);
                }
            }
        }

        private void InitializeOverallRevenue()
        {
            DateTime today = DateTime.Today;
            // All six pickers start at today's midnight; ApplyRevenueDateMode then enables the
            // one-day controls, since ra1NGAY is checked by default.
            NGAYDO.Value = today;
            NGAYBD.Value = today;
            NGAYKT.Value = today;
            GIODO.Value = today;
            GIOBD.Value = today;
            GIOKT.Value = today;
            ApplyRevenueDateMode();

            DataTable employees = UserCarProcess.getUserCar(true);
            // With no employee table the combo stays unbound, its text is empty, and Shift then
            // yields no filter.
            if (employees == null) return;
            // A synthetic "all" row with id -1 goes in at index 0, so it is the default selection.
            // The optional columns get empty strings instead of DBNull when the table has them.
            DataRow allRow = employees.NewRow();
            allRow["id"] = "-1";
            allRow["nameuser"] = "Tất cả";
            if (employees.Columns.Contains("account")) allRow["account"] = string.Empty;
            if (employees.Columns.Contains("pass")) allRow["pass"] = string.Empty;
            if (employees.Columns.Contains("sex")) allRow["sex"] = string.Empty;
            if (employees.Columns.Contains("functional")) allRow["functional"] = string.Empty;
            if (employees.Columns.Contains("idfunct")) allRow["idfunct"] = string.Empty;
            employees.Rows.InsertAt(allRow, 0);
            cb_chonca.DisplayMember = "nameuser";
            cb_chonca.ValueMember = "id";
            // DataSource is set last so DisplayMember and ValueMember are already in place when
            // the items are first built.
            cb_chonca.DataSource = employees;
        }

        private void InitializeMonthlyRevenue()
        {
            DateTime today = DateTime.Today;
            // Defaults to the first day of the current month through today, so the first load can
            // never fail the from-after-to check.
            dtMonthlyFrom.Value = new DateTime(today.Year, today.Month, 1);
            dtMonthlyTo.Value = today;
            cboMonthlyTransaction.SelectedIndex = 0;
            FillMonthlyFilter(cboMonthlyVehicle, MonthlyTicketRevenueProcess.GetFilterOptions("IDPart"));
            FillMonthlyFilter(cboMonthlyEmployee, MonthlyTicketRevenueProcess.GetFilterOptions("Account"));
            // The first load passes false so opening the screen writes no activity-log entry; only
            // the search button logs.
            LoadMonthlyRevenue(false);
        }

        /// <summary>
        /// Rebuilds a combo as "Tất cả" followed by each trimmed, non-blank Value of the table.
        /// Duplicates are kept, and a null table leaves only "Tất cả". The update bracket stays
        /// balanced even if reading a row throws.
        /// </summary>
        private static void FillMonthlyFilter(ComboBox combo, DataTable values)
        {
            combo.BeginUpdate();
            try
            {
                combo.Items.Clear();
                combo.Items.Add("Tất cả");
                if (values != null)
                {
                    foreach (DataRow row in values.Rows)
                    {
                        string value = Convert.ToString(row["Value"]).Trim();
                        if (value.Length > 0) combo.Items.Add(value);
                    }
                }
                combo.SelectedIndex = 0;
            }
            finally { combo.EndUpdate(); }
        }

        /// <summary>
        /// Maps the "Tất cả" entry to an empty string, which this form passes to
        /// MonthlyTicketRevenueProcess as "no filter"; any other text is passed through trimmed.
        /// </summary>
        private static string SelectedMonthlyFilter(ComboBox combo)
        {
            string value = combo == null ? string.Empty : combo.Text.Trim();
            return string.Equals(value, "Tất cả", StringComparison.OrdinalIgnoreCase) ? string.Empty : value;
        }

        private void btnMonthlySearch_Click(object sender, EventArgs e) { LoadMonthlyRevenue(true); }

        private void LoadMonthlyRevenue(bool writeLog)
        {
            // Only the date parts are compared, so the same day picked in both pickers is valid.
            if (dtMonthlyFrom.Value.Date > dtMonthlyTo.Value.Date)
            {
                MessageBox.Show(this, "Từ ngày không được lớn hơn đến ngày.", "Doanh thu vé tháng", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Cursor previous = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // The upper bound is the day after dtMonthlyTo, so the range is half-open. For
                    // example, 01/03 to 15/03 queries from 01/03 00:00 up to 16/03 00:00, which
                    // includes all of 15/03.
                    DataTable data = MonthlyTicketRevenueProcess.GetRevenue(dtMonthlyFrom.Value.Date, dtMonthlyTo.Value.Date.AddDays(1), SelectedMonthlyFilter(cboMonthlyVehicle), SelectedMonthlyFilter(cboMonthlyEmployee), txtMonthlyCustomer.Text.Trim(), SelectedMonthlyFilter(cboMonthlyTransaction));
                    GridViewPerformance.Bind(gridMonthlyRevenue, data);
                    UpdateMonthlyRevenueSummary(data);
                }
                finally { this.Cursor = previous; }
                // The logged transaction count is read from the grid after binding, so it matches
                // what the user sees.
                if (writeLog) UserActivityLogger.Write("Xem doanh thu vé tháng", "Thống kê doanh thu", "Khoảng ngày " + dtMonthlyFrom.Value.ToString("dd/MM/yyyy") + " - " + dtMonthlyTo.Value.ToString("dd/MM/yyyy") + "; khách hàng: " + (txtMonthlyCustomer.Text.Trim().Length == 0 ? "Tất cả" : txtMonthlyCustomer.Text.Trim()) + "; số giao dịch: " + gridMonthlyRevenue.Rows.Count);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Không thể tải doanh thu vé tháng.\r\n" + ex.Message, "Doanh thu vé tháng", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Counts rows and sums SoTien, treating DBNull as 0. A row counts as new only when
        /// LoaiGiaoDich equals "Tạo mới" ignoring case; every other row, including blank types,
        /// counts as renewal. For example, rows of 500000 (Tạo mới), 300000 (Gia hạn) and DBNull
        /// give count 3, total 800,000, new 500,000 and renewal 300,000. A null table yields all
        /// zeros.
        /// </summary>
        private void UpdateMonthlyRevenueSummary(DataTable data)
        {
            decimal total = 0, create = 0, renew = 0;
            int count = data == null ? 0 : data.Rows.Count;
            if (data != null)
            {
                foreach (DataRow row in data.Rows)
                {
                    decimal amount = row["SoTien"] == DBNull.Value ? 0 : Convert.ToDecimal(row["SoTien"], CultureInfo.InvariantCulture);
                    total += amount;
                    if (string.Equals(Convert.ToString(row["LoaiGiaoDich"]), "Tạo mới", StringComparison.OrdinalIgnoreCase)) create += amount; else renew += amount;
                }
            }
            lblMonthlyCount.Text = "Số giao dịch: " + count.ToString("N0");
            lblMonthlyTotal.Text = "Tổng doanh thu: " + total.ToString("N0") + " đ";
            lblMonthlyCreate.Text = "Tạo mới: " + create.ToString("N0") + " đ";
            lblMonthlyRenew.Text = "Gia hạn: " + renew.ToString("N0") + " đ";
        }

        private void btnMonthlyExport_Click(object sender, EventArgs e)
        {
            // Either condition stops the export, which covers both a failed first load and a
            // search with no results.
            if (gridMonthlyRevenue.DataSource == null || gridMonthlyRevenue.Rows.Count == 0)
            {
                MessageBox.Show(this, "Không có dữ liệu để xuất Excel.", "Doanh thu vé tháng", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The file name uses dashes instead of slashes because '/' is not allowed in Windows
            // file names.
            string fileName = "Doanh-thu-ve-thang-" + dtMonthlyFrom.Value.ToString("dd-MM-yyyy") + "-den-" + dtMonthlyTo.Value.ToString("dd-MM-yyyy") + ".xlsx";
            using (SaveFileDialog dialog = CreateSaveDialog(fileName))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    // Totals are recomputed from the bound table rather than parsed back out of
                    // the summary labels.
                    DataTable data = gridMonthlyRevenue.DataSource as DataTable;
                    // New revenue matches the exact transaction type; renewal is the rest of the
                    // total, so a row whose type is neither value counts as renewal, as in the
                    // on-screen summary.
                    decimal total = SumMonthlyRevenue(data, null), create = SumMonthlyRevenue(data, "Tạo mới"), renew = total - create;
                    // Filter entries use the combos' display text, so an unfiltered report shows
                    // "Tất cả" rather than an empty value.
                    System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> summary = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>
                    {
                        new System.Collections.Generic.KeyValuePair<string, string>("Kỳ báo cáo", dtMonthlyFrom.Value.ToString("dd/MM/yyyy") + " - " + dtMonthlyTo.Value.ToString("dd/MM/yyyy")),
                        new System.Collections.Generic.KeyValuePair<string, string>("Loại xe", cboMonthlyVehicle.Text),
                        new System.Collections.Generic.KeyValuePair<string, string>("Nhân viên", cboMonthlyEmployee.Text),
                        new System.Collections.Generic.KeyValuePair<string, string>("Tên khách hàng", txtMonthlyCustomer.Text.Trim().Length == 0 ? "Tất cả" : txtMonthlyCustomer.Text.Trim()),
                        new System.Collections.Generic.KeyValuePair<string, string>("Loại giao dịch", cboMonthlyTransaction.Text),
                        new System.Collections.Generic.KeyValuePair<string, string>("Số giao dịch", gridMonthlyRevenue.Rows.Count.ToString("N0")),
                        new System.Collections.Generic.KeyValuePair<string, string>("Tổng doanh thu", total.ToString("N0") + " đ"),
                        new System.Collections.Generic.KeyValuePair<string, string>("Doanh thu tạo mới", create.ToString("N0") + " đ"),
                        new System.Collections.Generic.KeyValuePair<string, string>("Doanh thu gia hạn", renew.ToString("N0") + " đ")
                    };
                    string rangeText = "Từ ngày " + dtMonthlyFrom.Value.ToString("dd/MM/yyyy") + " đến ngày " + dtMonthlyTo.Value.ToString("dd/MM/yyyy") + " | Xuất lúc " + DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                    GridExcelExporter.ExportReport(gridMonthlyRevenue, dialog.FileName, "Doanh thu vé tháng", "BÁO CÁO DOANH THU VÉ THÁNG", rangeText, summary);
                    // The file is already written at this point, so the log records only
                    // successful exports.
                    UserActivityLogger.WriteImmediate("Xuất Excel doanh thu vé tháng", "Thống kê doanh thu", "File: " + Path.GetFileName(dialog.FileName) + "; số giao dịch: " + gridMonthlyRevenue.Rows.Count.ToString());
                    if (MessageBox.Show(this, "Xuất Excel thành công. Bạn có muốn mở file không?", "Doanh thu vé tháng", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes) OpenReport(dialog.FileName);
                }
                catch (Exception ex) { MessageBox.Show(this, "Xuất Excel thất bại.\r\n" + ex.Message, "Doanh thu vé tháng", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
        }

        /// <summary>
        /// A null or empty transactionType sums every row. Otherwise only rows whose LoaiGiaoDich
        /// matches it, ignoring case, are summed. DBNull amounts are skipped and a null table
        /// returns 0.
        /// </summary>
        private static decimal SumMonthlyRevenue(DataTable data, string transactionType)
        {
            decimal total = 0;
            if (data == null) return total;
            foreach (DataRow row in data.Rows)
            {
                if (!string.IsNullOrEmpty(transactionType) && !string.Equals(Convert.ToString(row["LoaiGiaoDich"]), transactionType, StringComparison.OrdinalIgnoreCase)) continue;
                if (row["SoTien"] != DBNull.Value) total += Convert.ToDecimal(row["SoTien"], CultureInfo.InvariantCulture);
            }
            return total;
        }

        /// <summary>
        /// Runs once from the constructor, outside design mode. Toggling between the date-mode
        /// radios raises CheckedChanged on both buttons, so ApplyRevenueDateMode runs twice per
        /// switch; it gives the same result each time.
        /// </summary>
        private void WireLiveEvents()
        {
            BindClick("btDoDoanhThu", btDoDoanhThu_Click);
            BindClick("btExcelChiTiet", btExcelChiTiet_Click);
            BindClick("ExcelTongQuat", ExcelTongQuat_Click);
            ra1NGAY.CheckedChanged += RevenueDateMode_CheckedChanged;
            raNHIEUNGAY.CheckedChanged += RevenueDateMode_CheckedChanged;
        }

        private void RevenueDateMode_CheckedChanged(object sender, EventArgs e)
        {
            ApplyRevenueDateMode();
        }

        /// <summary>
        /// One-day mode enables only NGAYDO; range mode enables the four start/end pickers.
        /// Switching to range resets both time pickers to 00:00. For example, 05/03 to 07/03 then
        /// covers 05/03 00:00 up to 07/03 00:00, and the end day is excluded until GIOKT is moved.
        /// </summary>
        private void ApplyRevenueDateMode()
        {
            bool oneDay = ra1NGAY.Checked;
            NGAYDO.Enabled = oneDay;
            GIODO.Enabled = false;
            NGAYBD.Enabled = !oneDay;
            GIOBD.Enabled = !oneDay;
            NGAYKT.Enabled = !oneDay;
            GIOKT.Enabled = !oneDay;
            if (oneDay)
            {
                GIODO.Value = NGAYDO.Value.Date;
            }
            else
            {
                GIOBD.Value = GIOBD.Value.Date;
                GIOKT.Value = GIOKT.Value.Date;
            }
        }

        /// <summary>
        /// The in/out accessors below read controls through the base-class helpers by control name
        /// rather than through the fields.
        /// </summary>
        private void BindClick(string controlName, EventHandler handler) { TakeOverClick(controlName, handler); }
        private DateTimePicker Picker(string name) { return FeatureControl<DateTimePicker>(name); }
        private RadioButton Radio(string name) { return FeatureControl<RadioButton>(name); }
        private ComboBox ShiftBox { get { return FeatureControl<ComboBox>("cb_chonca"); } }
        private DataGridView StatisticsGrid { get { return FeatureControl<DataGridView>("gridViewThongKe"); } }
        /// <summary>
        /// In one-day mode this is midnight of NGAYDO. In range mode it takes the day from NGAYBD
        /// and the hour and minute from GIOBD, with seconds set to 0.
        /// </summary>
        private DateTime StartDate { get { return Radio("ra1NGAY").Checked ? Picker("NGAYDO").Value.Date : new DateTime(Picker("NGAYBD").Value.Year, Picker("NGAYBD").Value.Month, Picker("NGAYBD").Value.Day, Picker("GIOBD").Value.Hour, Picker("GIOBD").Value.Minute, 0); } }
        private DateTime EndDate
        {
            get
            {
                // The next midnight is used as an exclusive bound: NGAYDO 10/03 gives 10/03 00:00
                // to 11/03 00:00, which the report header shows as 00:00 - 23:59.
                if (Radio("ra1NGAY").Checked) return Picker("NGAYDO").Value.Date.AddDays(1);
                return new DateTime(Picker("NGAYKT").Value.Year, Picker("NGAYKT").Value.Month, Picker("NGAYKT").Value.Day, Picker("GIOKT").Value.Hour, Picker("GIOKT").Value.Minute, 0);
            }
        }
        private string Shift
        {
            get
            {
                string value = ShiftBox == null ? string.Empty : ShiftBox.Text.Trim();
                // Matches the synthetic "Tất cả" row inserted in InitializeOverallRevenue,
                // ignoring case, and turns it into an empty string meaning all employees.
                return string.Equals(value, "tất cả", StringComparison.OrdinalIgnoreCase) ? string.Empty : value;
            }
        }
        /// <summary>
        /// Codes the export-scope radios as 1 for monthly pass, 2 for casual and 0 for all; rbTatCa
        /// is checked by default. Only the detailed export uses it.
        /// </summary>
        private int TicketFilter
        {
            get
            {
                if (Radio("rbVeThang").Checked) return 1;
                return Radio("rbVangLai").Checked ? 2 : 0;
            }
        }
        private string ReportDateText
        {
            get
            {
                if (Radio("ra1NGAY").Checked) return "NGÀY " + Picker("NGAYDO").Value.ToString("dd/MM/yyyy") + " (00:00 - 23:59)";
                return "TỪ " + Picker("NGAYBD").Value.ToString("dd/MM/yyyy ") + Picker("GIOBD").Value.ToString("HH:mm") + " ĐẾN " + Picker("NGAYKT").Value.ToString("dd/MM/yyyy ") + Picker("GIOKT").Value.ToString("HH:mm");
            }
        }

        private void SetBusy(bool visible)
        {
            PictureBox box = FeatureControl<PictureBox>("pictureBox7");
            if (box != null) box.Visible = visible;
        }

        /// <summary>
        /// The grid is bound through the designer columns' DataPropertyName values (name, xevao,
        /// xera, XETON, tien, xemt, tienmt), which is why AutoGenerateColumns is turned off.
        /// </summary>
        private void btDoDoanhThu_Click(object sender, EventArgs e)
        {
            try
            {
                selectedShift = Shift;
                string userParam = selectedShift.Replace("'", "''");
                // No employee selected gives empty conditions, so the report covers every entry
                // and exit in the interval.
                string inCondition = string.IsNullOrEmpty(selectedShift) ? string.Empty : " and idin = '" + userParam + "'";
                string outCondition = string.IsNullOrEmpty(selectedShift) ? string.Empty : " and idout = '" + userParam + "'";
                DataGridView grid = StatisticsGrid;
                grid.AutoGenerateColumns = false;
                // Both bounds are sent as "yyyy-MM-dd HH:mm:00" strings built from the half-open
                // StartDate/EndDate pair.
                GridViewPerformance.Bind(grid, CarProcess.getReportTotal(StartDate.ToString("yyyy-MM-dd HH:mm:00"), EndDate.ToString("yyyy-MM-dd HH:mm:00"), inCondition, outCondition));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Không thể tải thống kê doanh thu.\r\n" + ex.Message, "Thống kê doanh thu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ExcelTongQuat_Click(object sender, EventArgs e)
        {
            DataGridView grid = StatisticsGrid;
            DataTable data = grid == null ? null : grid.DataSource as DataTable;
            // Without a loaded grid table the click does nothing, so the overall report requires a
            // search first. The dates below are read again from the pickers, so changing them
            // after the search mixes two periods.
            if (data == null) return;
            using (SaveFileDialog save = CreateSaveDialog("Báo cáo tổng quát ngày " + StartDate.ToString("dd-MM-yyyy") + ".xlsx"))
            {
                if (save.ShowDialog(this) != DialogResult.OK) return;
                SetBusy(true);
                try
                {
                    DataSet src = new DataSet();
                    // A DataTable can belong to only one DataSet, so a copy is added rather than
                    // the table bound to the grid.
                    src.Tables.Add(data.Copy());
                    DataSet revenueData = TicketMonthProcess.getTienThuVT(StartDate, EndDate);
                    ExcelFileController.Excel_ThongKeTQ("BÁO CÁO TỔNG QUÁT DOANH THU", ReportDateText, src, revenueData, save.FileName);
                    OpenReport(save.FileName);
                }
                catch (Exception ex) { MessageBox.Show(this, "Tạo file Excel thất bại.\r\n" + ex.Message); }
                finally { SetBusy(false); }
            }
        }

        /// <summary>
        /// Unlike the overall export, this one does not need a prior search: it queries fresh
        /// details for the current interval and employee, and applies the export-scope radios
        /// through TicketFilter.
        /// </summary>
        private void btExcelChiTiet_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog save = CreateSaveDialog("Báo cáo chi tiết " + StartDate.ToString("dd-MM-yyyy") + ".xlsx"))
            {
                if (save.ShowDialog(this) != DialogResult.OK) return;
                SetBusy(true);
                try
                {
                    DataSet ds = CarProcess.getReportDetails(StartDate, EndDate, Shift, string.Empty, string.Empty);
                    ExcelFileController.Excel_ThongKeCT("BÁO CÁO CHI TIẾT", ReportDateText, save.FileName, ds, TicketFilter);
                    OpenReport(save.FileName);
                }
                catch (Exception ex) { MessageBox.Show(this, "Tạo file Excel thất bại.\r\n" + ex.Message); }
                finally { SetBusy(false); }
            }
        }

        private void btExcelThuTienThang_Click(object sender, EventArgs e)
        {
            SetBusy(true);
            try
            {
                string title = "BÁO CÁO CHI TIẾT TÌNH HÌNH THANH TOÁN VÉ THÁNG";
                if (!string.IsNullOrEmpty(Shift)) title += " - NHÂN VIÊN : " + Shift.ToUpper();
                DataSet ds = TicketMonthProcess.getReportDetailsVT(StartDate, EndDate);
                ExcelController.Excel_ThongKeCTVT(title, ReportDateText, string.Empty, ds);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Không thể xuất báo cáo thu tiền vé tháng.\r\n" + ex.Message, "Xuất Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { SetBusy(false); }
        }

        private void btTinhHinhGiaoCa_Click(object sender, EventArgs e)
        {
            SetBusy(true);
            try
            {
                string shift = string.IsNullOrEmpty(selectedShift) ? Shift : selectedShift;
                string title = "BÁO CÁO TÌNH HÌNH GIAO CA";
                if (!string.IsNullOrEmpty(shift)) title += " - NHÂN VIÊN : " + shift.ToUpper();
                DataSet ds = CarProcess.getReportGiaoCa(StartDate, EndDate, shift);
                ExcelController.Excel_ThongKeGIAOCA(title, ReportDateText, string.Empty, ds);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Không thể xuất báo cáo giao ca.\r\n" + ex.Message, "Xuất Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { SetBusy(false); }
        }

        /// <summary>
        /// RestoreDirectory puts the process's current directory back after the dialog closes. With
        /// OverwritePrompt off, choosing an existing file gives no confirmation before it is
        /// written.
        /// </summary>
        private static SaveFileDialog CreateSaveDialog(string fileName)
        {
            return new SaveFileDialog { FileName = fileName, Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*", FilterIndex = 1, RestoreDirectory = true, OverwritePrompt = false };
        }

        private static void OpenReport(string path)
        {
            // UseShellExecute makes Windows open the workbook in whatever application is
            // associated with .xlsx.
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs inside the inherited featureHost: the in/out statistics layout with
        /// a grid, a criteria group and an export bar, and the monthly tab with filter, summary and
        /// grid docked top to bottom. Only the monthly buttons get click handlers here;
        /// WireLiveEvents attaches the in/out ones at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            this.revenueTabs = new System.Windows.Forms.TabControl();
            this.tabRevenueOverall = new System.Windows.Forms.TabPage();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.overallLayout = new System.Windows.Forms.TableLayoutPanel();
            this.statisticsContentLayout = new System.Windows.Forms.TableLayoutPanel();
            this.gridViewThongKe = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn48 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupSearchInOut = new System.Windows.Forms.GroupBox();
            this.cb_chonca = new System.Windows.Forms.ComboBox();
            this.lb_Chonca = new DevComponents.DotNetBar.LabelX();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btDoDoanhThu = new DevComponents.DotNetBar.ButtonX();
            this.GIOKT = new System.Windows.Forms.DateTimePicker();
            this.GIOBD = new System.Windows.Forms.DateTimePicker();
            this.GIODO = new System.Windows.Forms.DateTimePicker();
            this.NGAYKT = new System.Windows.Forms.DateTimePicker();
            this.NGAYBD = new System.Windows.Forms.DateTimePicker();
            this.NGAYDO = new System.Windows.Forms.DateTimePicker();
            this.raNHIEUNGAY = new System.Windows.Forms.RadioButton();
            this.ra1NGAY = new System.Windows.Forms.RadioButton();
            this.lbSearchInOutDayEnd = new DevComponents.DotNetBar.LabelX();
            this.lbSearchInOutDayBegin = new DevComponents.DotNetBar.LabelX();
            this.exportActionsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.ExcelTongQuat = new DevComponents.DotNetBar.ButtonX();
            this.btExcelChiTiet = new DevComponents.DotNetBar.ButtonX();
            this.exportScopePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lblExportScope = new System.Windows.Forms.Label();
            this.rbTatCa = new System.Windows.Forms.RadioButton();
            this.rbVeThang = new System.Windows.Forms.RadioButton();
            this.rbVangLai = new System.Windows.Forms.RadioButton();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.tab_TKeDoanhThu = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabMonthlyRevenue = new System.Windows.Forms.TabPage();
            this.gridMonthlyRevenue = new System.Windows.Forms.DataGridView();
            this.monthlySummaryPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMonthlyCount = new System.Windows.Forms.Label();
            this.lblMonthlyTotal = new System.Windows.Forms.Label();
            this.lblMonthlyCreate = new System.Windows.Forms.Label();
            this.lblMonthlyRenew = new System.Windows.Forms.Label();
            this.monthlyFilterPanel = new System.Windows.Forms.Panel();
            this.monthlyFilterFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMonthlyFrom = new System.Windows.Forms.Label();
            this.dtMonthlyFrom = new System.Windows.Forms.DateTimePicker();
            this.lblMonthlyTo = new System.Windows.Forms.Label();
            this.dtMonthlyTo = new System.Windows.Forms.DateTimePicker();
            this.lblMonthlyCustomer = new System.Windows.Forms.Label();
            this.txtMonthlyCustomer = new System.Windows.Forms.TextBox();
            this.lblMonthlyVehicle = new System.Windows.Forms.Label();
            this.cboMonthlyVehicle = new System.Windows.Forms.ComboBox();
            this.lblMonthlyEmployee = new System.Windows.Forms.Label();
            this.cboMonthlyEmployee = new System.Windows.Forms.ComboBox();
            this.lblMonthlyTransaction = new System.Windows.Forms.Label();
            this.cboMonthlyTransaction = new System.Windows.Forms.ComboBox();
            this.btnMonthlySearch = new System.Windows.Forms.Button();
            this.btnMonthlyExport = new System.Windows.Forms.Button();
            this.btExcelThuTienThang = new DevComponents.DotNetBar.ButtonX();
            this.btTinhHinhGiaoCa = new DevComponents.DotNetBar.ButtonX();
            this.featureHost.SuspendLayout();
            this.featureHeader.SuspendLayout();
            this.revenueTabs.SuspendLayout();
            this.tabRevenueOverall.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.overallLayout.SuspendLayout();
            this.statisticsContentLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKe)).BeginInit();
            this.groupSearchInOut.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.exportActionsLayout.SuspendLayout();
            this.exportScopePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.tabMonthlyRevenue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMonthlyRevenue)).BeginInit();
            this.monthlySummaryPanel.SuspendLayout();
            this.monthlyFilterPanel.SuspendLayout();
            this.monthlyFilterFlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.revenueTabs);
            this.featureHost.Location = new System.Drawing.Point(0, 64);
            this.featureHost.Size = new System.Drawing.Size(1184, 637);
            // 
            // revenueTabs
            // 
            this.revenueTabs.Controls.Add(this.tabRevenueOverall);
            this.revenueTabs.Controls.Add(this.tabMonthlyRevenue);
            this.revenueTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.revenueTabs.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.revenueTabs.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.revenueTabs.ItemSize = new System.Drawing.Size(190, 36);
            this.revenueTabs.Location = new System.Drawing.Point(8, 8);
            this.revenueTabs.Name = "revenueTabs";
            this.revenueTabs.SelectedIndex = 0;
            this.revenueTabs.Size = new System.Drawing.Size(1168, 621);
            this.revenueTabs.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.revenueTabs.TabIndex = 0;
            // 
            // tabRevenueOverall
            // 
            this.tabRevenueOverall.BackColor = System.Drawing.Color.White;
            this.tabRevenueOverall.Controls.Add(this.tabControlPanel2);
            this.tabRevenueOverall.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabRevenueOverall.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tabRevenueOverall.Location = new System.Drawing.Point(4, 40);
            this.tabRevenueOverall.Name = "tabRevenueOverall";
            this.tabRevenueOverall.Padding = new System.Windows.Forms.Padding(3);
            this.tabRevenueOverall.Size = new System.Drawing.Size(1160, 577);
            this.tabRevenueOverall.TabIndex = 0;
            this.tabRevenueOverall.Text = "Doanh thu vào/ra";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.overallLayout);
            this.tabControlPanel2.Controls.Add(this.pictureBox7);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel2.Location = new System.Drawing.Point(3, 3);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(1154, 571);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 1;
            this.tabControlPanel2.TabItem = this.tab_TKeDoanhThu;
            this.tabControlPanel2.Tag = "responsive";
            // 
            // overallLayout
            // 
            this.overallLayout.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.overallLayout.ColumnCount = 1;
            this.overallLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.overallLayout.Controls.Add(this.statisticsContentLayout, 0, 0);
            this.overallLayout.Controls.Add(this.exportActionsLayout, 0, 1);
            this.overallLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overallLayout.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.overallLayout.Location = new System.Drawing.Point(1, 1);
            this.overallLayout.Name = "overallLayout";
            this.overallLayout.Padding = new System.Windows.Forms.Padding(8);
            this.overallLayout.RowCount = 2;
            this.overallLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.overallLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.overallLayout.Size = new System.Drawing.Size(1152, 564);
            this.overallLayout.TabIndex = 105;
            // 
            // statisticsContentLayout
            // 
            this.statisticsContentLayout.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.statisticsContentLayout.ColumnCount = 2;
            this.statisticsContentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.statisticsContentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 360F));
            this.statisticsContentLayout.Controls.Add(this.gridViewThongKe, 0, 0);
            this.statisticsContentLayout.Controls.Add(this.groupSearchInOut, 1, 0);
            this.statisticsContentLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statisticsContentLayout.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.statisticsContentLayout.Location = new System.Drawing.Point(11, 11);
            this.statisticsContentLayout.Name = "statisticsContentLayout";
            this.statisticsContentLayout.RowCount = 1;
            this.statisticsContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.statisticsContentLayout.Size = new System.Drawing.Size(1130, 484);
            this.statisticsContentLayout.TabIndex = 0;
            // 
            // gridViewThongKe
            // 
            this.gridViewThongKe.AllowUserToAddRows = false;
            this.gridViewThongKe.AllowUserToDeleteRows = false;
            this.gridViewThongKe.AllowUserToResizeRows = false;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.gridViewThongKe.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle29;
            this.gridViewThongKe.BackgroundColor = System.Drawing.Color.White;
            this.gridViewThongKe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridViewThongKe.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridViewThongKe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle30;
            this.gridViewThongKe.ColumnHeadersHeight = 34;
            this.gridViewThongKe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.Column33,
            this.dataGridViewTextBoxColumn42,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn48});
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle31.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle31.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridViewThongKe.DefaultCellStyle = dataGridViewCellStyle31;
            this.gridViewThongKe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewThongKe.EnableHeadersVisualStyles = false;
            this.gridViewThongKe.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridViewThongKe.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.gridViewThongKe.HighlightSelectedColumnHeaders = false;
            this.gridViewThongKe.Location = new System.Drawing.Point(4, 4);
            this.gridViewThongKe.Margin = new System.Windows.Forms.Padding(4);
            this.gridViewThongKe.Name = "gridViewThongKe";
            this.gridViewThongKe.PaintEnhancedSelection = false;
            this.gridViewThongKe.ReadOnly = true;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridViewThongKe.RowHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.gridViewThongKe.RowHeadersVisible = false;
            this.gridViewThongKe.RowHeadersWidth = 25;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.gridViewThongKe.RowsDefaultCellStyle = dataGridViewCellStyle26;
            this.gridViewThongKe.RowTemplate.Height = 30;
            this.gridViewThongKe.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridViewThongKe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewThongKe.Size = new System.Drawing.Size(762, 476);
            this.gridViewThongKe.TabIndex = 63;
            this.gridViewThongKe.UseCustomBackgroundColor = true;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.DataPropertyName = "name";
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn25.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewTextBoxColumn25.HeaderText = "LOẠI XE";
            this.dataGridViewTextBoxColumn25.MinimumWidth = 150;
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.Width = 150;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.DataPropertyName = "xevao";
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewTextBoxColumn17.HeaderText = "LƯỢT VÀO";
            this.dataGridViewTextBoxColumn17.MinimumWidth = 75;
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Width = 102;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "xera";
            dataGridViewCellStyle32.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn18.DefaultCellStyle = dataGridViewCellStyle32;
            this.dataGridViewTextBoxColumn18.HeaderText = "LƯỢT RA";
            this.dataGridViewTextBoxColumn18.MinimumWidth = 75;
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Width = 93;
            // 
            // Column33
            // 
            this.Column33.DataPropertyName = "XETON";
            dataGridViewCellStyle33.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column33.DefaultCellStyle = dataGridViewCellStyle33;
            this.Column33.HeaderText = "XE TỒN";
            this.Column33.Name = "Column33";
            this.Column33.ReadOnly = true;
            this.Column33.Width = 85;
            // 
            // dataGridViewTextBoxColumn42
            // 
            this.dataGridViewTextBoxColumn42.DataPropertyName = "tien";
            dataGridViewCellStyle34.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn42.DefaultCellStyle = dataGridViewCellStyle34;
            this.dataGridViewTextBoxColumn42.HeaderText = "TIỀN THU";
            this.dataGridViewTextBoxColumn42.MinimumWidth = 178;
            this.dataGridViewTextBoxColumn42.Name = "dataGridViewTextBoxColumn42";
            this.dataGridViewTextBoxColumn42.ReadOnly = true;
            this.dataGridViewTextBoxColumn42.Width = 178;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.DataPropertyName = "xemt";
            dataGridViewCellStyle35.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn19.DefaultCellStyle = dataGridViewCellStyle35;
            this.dataGridViewTextBoxColumn19.HeaderText = "XE MẤT THẺ";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Width = 114;
            // 
            // dataGridViewTextBoxColumn48
            // 
            this.dataGridViewTextBoxColumn48.DataPropertyName = "tienmt";
            dataGridViewCellStyle36.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn48.DefaultCellStyle = dataGridViewCellStyle36;
            this.dataGridViewTextBoxColumn48.HeaderText = "TIỀN MẤT THẺ";
            this.dataGridViewTextBoxColumn48.Name = "dataGridViewTextBoxColumn48";
            this.dataGridViewTextBoxColumn48.ReadOnly = true;
            this.dataGridViewTextBoxColumn48.Width = 127;
            // 
            // groupSearchInOut
            // 
            this.groupSearchInOut.BackColor = System.Drawing.Color.White;
            this.groupSearchInOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.groupSearchInOut.Controls.Add(this.groupBox5);
            this.groupSearchInOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupSearchInOut.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupSearchInOut.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupSearchInOut.Location = new System.Drawing.Point(774, 4);
            this.groupSearchInOut.Margin = new System.Windows.Forms.Padding(4);
            this.groupSearchInOut.Name = "groupSearchInOut";
            this.groupSearchInOut.Size = new System.Drawing.Size(352, 476);
            this.groupSearchInOut.TabIndex = 34;
            this.groupSearchInOut.TabStop = false;
            // 
            // cb_chonca
            // 
            this.cb_chonca.BackColor = System.Drawing.Color.White;
            this.cb_chonca.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_chonca.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_chonca.DropDownHeight = 220;
            this.cb_chonca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_chonca.DropDownWidth = 231;
            this.cb_chonca.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cb_chonca.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cb_chonca.FormattingEnabled = true;
            this.cb_chonca.IntegralHeight = false;
            this.cb_chonca.ItemHeight = 24;
            this.cb_chonca.Location = new System.Drawing.Point(81, 217);
            this.cb_chonca.Name = "cb_chonca";
            this.cb_chonca.Size = new System.Drawing.Size(195, 30);
            this.cb_chonca.TabIndex = 10;
            // 
            // lb_Chonca
            // 
            this.lb_Chonca.BackColor = System.Drawing.Color.Transparent;
            this.lb_Chonca.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lb_Chonca.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.lb_Chonca.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lb_Chonca.Location = new System.Drawing.Point(12, 217);
            this.lb_Chonca.Name = "lb_Chonca";
            this.lb_Chonca.Size = new System.Drawing.Size(63, 30);
            this.lb_Chonca.TabIndex = 15;
            this.lb_Chonca.Text = "Nhân viên";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.White;
            this.groupBox5.Controls.Add(this.cb_chonca);
            this.groupBox5.Controls.Add(this.lb_Chonca);
            this.groupBox5.Controls.Add(this.btDoDoanhThu);
            this.groupBox5.Controls.Add(this.GIOKT);
            this.groupBox5.Controls.Add(this.GIOBD);
            this.groupBox5.Controls.Add(this.GIODO);
            this.groupBox5.Controls.Add(this.NGAYKT);
            this.groupBox5.Controls.Add(this.NGAYBD);
            this.groupBox5.Controls.Add(this.NGAYDO);
            this.groupBox5.Controls.Add(this.raNHIEUNGAY);
            this.groupBox5.Controls.Add(this.ra1NGAY);
            this.groupBox5.Controls.Add(this.lbSearchInOutDayEnd);
            this.groupBox5.Controls.Add(this.lbSearchInOutDayBegin);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox5.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupBox5.Location = new System.Drawing.Point(3, 23);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(346, 450);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            // 
            // btDoDoanhThu
            // 
            this.btDoDoanhThu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btDoDoanhThu.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btDoDoanhThu.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btDoDoanhThu.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(15, 72, 135);
            this.btDoDoanhThu.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(43, 100, 163);
            this.btDoDoanhThu.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(33, 90, 153);
            this.btDoDoanhThu.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.btDoDoanhThu.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(7, 64, 127);
            this.btDoDoanhThu.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 54, 117);
            this.btDoDoanhThu.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.btDoDoanhThu.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btDoDoanhThu.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btDoDoanhThu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDoDoanhThu.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.btDoDoanhThu.Location = new System.Drawing.Point(104, 413);
            this.btDoDoanhThu.Name = "btDoDoanhThu";
            this.btDoDoanhThu.Size = new System.Drawing.Size(172, 31);
            this.btDoDoanhThu.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btDoDoanhThu.TabIndex = 60;
            this.btDoDoanhThu.Text = "DÒ";
            this.btDoDoanhThu.TextColor = System.Drawing.Color.White;
            // 
            // GIOKT
            // 
            this.GIOKT.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.GIOKT.CalendarMonthBackground = System.Drawing.Color.White;
            this.GIOKT.CustomFormat = "HH:mm";
            this.GIOKT.Enabled = false;
            this.GIOKT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GIOKT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.GIOKT.Location = new System.Drawing.Point(217, 176);
            this.GIOKT.Name = "GIOKT";
            this.GIOKT.ShowUpDown = true;
            this.GIOKT.Size = new System.Drawing.Size(59, 25);
            this.GIOKT.TabIndex = 8;
            this.GIOKT.Value = new System.DateTime(2013, 5, 6, 0, 0, 0, 0);
            // 
            // GIOBD
            // 
            this.GIOBD.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.GIOBD.CalendarMonthBackground = System.Drawing.Color.White;
            this.GIOBD.CustomFormat = "HH:mm";
            this.GIOBD.Enabled = false;
            this.GIOBD.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GIOBD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.GIOBD.Location = new System.Drawing.Point(217, 133);
            this.GIOBD.Name = "GIOBD";
            this.GIOBD.ShowUpDown = true;
            this.GIOBD.Size = new System.Drawing.Size(59, 25);
            this.GIOBD.TabIndex = 6;
            this.GIOBD.Value = new System.DateTime(2013, 5, 6, 0, 0, 0, 0);
            // 
            // GIODO
            // 
            this.GIODO.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.GIODO.CalendarMonthBackground = System.Drawing.Color.White;
            this.GIODO.CustomFormat = "HH:mm";
            this.GIODO.Enabled = false;
            this.GIODO.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GIODO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.GIODO.Location = new System.Drawing.Point(217, 43);
            this.GIODO.Name = "GIODO";
            this.GIODO.ShowUpDown = true;
            this.GIODO.Size = new System.Drawing.Size(59, 25);
            this.GIODO.TabIndex = 3;
            this.GIODO.Value = new System.DateTime(2013, 5, 6, 0, 0, 0, 0);
            // 
            // NGAYKT
            // 
            this.NGAYKT.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.NGAYKT.CalendarMonthBackground = System.Drawing.Color.White;
            this.NGAYKT.CustomFormat = "dd/MM/yyyy";
            this.NGAYKT.Enabled = false;
            this.NGAYKT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.NGAYKT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NGAYKT.Location = new System.Drawing.Point(81, 176);
            this.NGAYKT.Name = "NGAYKT";
            this.NGAYKT.Size = new System.Drawing.Size(129, 25);
            this.NGAYKT.TabIndex = 7;
            // 
            // NGAYBD
            // 
            this.NGAYBD.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.NGAYBD.CalendarMonthBackground = System.Drawing.Color.White;
            this.NGAYBD.CustomFormat = "dd/MM/yyyy";
            this.NGAYBD.Enabled = false;
            this.NGAYBD.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.NGAYBD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NGAYBD.Location = new System.Drawing.Point(81, 133);
            this.NGAYBD.Name = "NGAYBD";
            this.NGAYBD.Size = new System.Drawing.Size(129, 25);
            this.NGAYBD.TabIndex = 5;
            // 
            // NGAYDO
            // 
            this.NGAYDO.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NGAYDO.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.NGAYDO.CalendarMonthBackground = System.Drawing.Color.White;
            this.NGAYDO.CustomFormat = "dd/MM/yyyy";
            this.NGAYDO.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.NGAYDO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NGAYDO.Location = new System.Drawing.Point(81, 43);
            this.NGAYDO.Name = "NGAYDO";
            this.NGAYDO.Size = new System.Drawing.Size(129, 25);
            this.NGAYDO.TabIndex = 2;
            // 
            // raNHIEUNGAY
            // 
            this.raNHIEUNGAY.AutoSize = true;
            this.raNHIEUNGAY.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.raNHIEUNGAY.ForeColor = System.Drawing.SystemColors.Desktop;
            this.raNHIEUNGAY.Location = new System.Drawing.Point(12, 101);
            this.raNHIEUNGAY.Name = "raNHIEUNGAY";
            this.raNHIEUNGAY.Size = new System.Drawing.Size(92, 21);
            this.raNHIEUNGAY.TabIndex = 4;
            this.raNHIEUNGAY.Text = "Nhiều ngày";
            this.raNHIEUNGAY.UseVisualStyleBackColor = true;
            // 
            // ra1NGAY
            // 
            this.ra1NGAY.AutoSize = true;
            this.ra1NGAY.Checked = true;
            this.ra1NGAY.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ra1NGAY.ForeColor = System.Drawing.SystemColors.Desktop;
            this.ra1NGAY.Location = new System.Drawing.Point(12, 14);
            this.ra1NGAY.Name = "ra1NGAY";
            this.ra1NGAY.Size = new System.Drawing.Size(82, 21);
            this.ra1NGAY.TabIndex = 1;
            this.ra1NGAY.TabStop = true;
            this.ra1NGAY.Text = "Một ngày";
            this.ra1NGAY.UseVisualStyleBackColor = true;
            // 
            // lbSearchInOutDayEnd
            // 
            this.lbSearchInOutDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.lbSearchInOutDayEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSearchInOutDayEnd.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSearchInOutDayEnd.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lbSearchInOutDayEnd.Location = new System.Drawing.Point(12, 177);
            this.lbSearchInOutDayEnd.Name = "lbSearchInOutDayEnd";
            this.lbSearchInOutDayEnd.Size = new System.Drawing.Size(53, 23);
            this.lbSearchInOutDayEnd.TabIndex = 12;
            this.lbSearchInOutDayEnd.Text = "Kết thúc";
            // 
            // lbSearchInOutDayBegin
            // 
            this.lbSearchInOutDayBegin.BackColor = System.Drawing.Color.Transparent;
            this.lbSearchInOutDayBegin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSearchInOutDayBegin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSearchInOutDayBegin.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lbSearchInOutDayBegin.Location = new System.Drawing.Point(12, 136);
            this.lbSearchInOutDayBegin.Name = "lbSearchInOutDayBegin";
            this.lbSearchInOutDayBegin.Size = new System.Drawing.Size(53, 23);
            this.lbSearchInOutDayBegin.TabIndex = 12;
            this.lbSearchInOutDayBegin.Text = "Bắt đầu";
            // 
            // exportActionsLayout
            // 
            this.exportActionsLayout.BackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            this.exportActionsLayout.ColumnCount = 3;
            this.exportActionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.exportActionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.exportActionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.exportActionsLayout.Controls.Add(this.ExcelTongQuat, 0, 0);
            this.exportActionsLayout.Controls.Add(this.btExcelChiTiet, 1, 0);
            this.exportActionsLayout.Controls.Add(this.exportScopePanel, 2, 0);
            this.exportActionsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exportActionsLayout.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.exportActionsLayout.Location = new System.Drawing.Point(11, 501);
            this.exportActionsLayout.Name = "exportActionsLayout";
            this.exportActionsLayout.Padding = new System.Windows.Forms.Padding(5);
            this.exportActionsLayout.RowCount = 1;
            this.exportActionsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.exportActionsLayout.Size = new System.Drawing.Size(1130, 52);
            this.exportActionsLayout.TabIndex = 1;
            // 
            // ExcelTongQuat
            // 
            this.ExcelTongQuat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ExcelTongQuat.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.ExcelTongQuat.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(25, 82, 145);
            this.ExcelTongQuat.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(15, 72, 135);
            this.ExcelTongQuat.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(43, 100, 163);
            this.ExcelTongQuat.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(33, 90, 153);
            this.ExcelTongQuat.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.ExcelTongQuat.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(7, 64, 127);
            this.ExcelTongQuat.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 54, 117);
            this.ExcelTongQuat.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.ExcelTongQuat.ColorScheme.ItemText = System.Drawing.Color.White;
            this.ExcelTongQuat.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.ExcelTongQuat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ExcelTongQuat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExcelTongQuat.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.ExcelTongQuat.Location = new System.Drawing.Point(10, 8);
            this.ExcelTongQuat.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ExcelTongQuat.Name = "ExcelTongQuat";
            this.ExcelTongQuat.Size = new System.Drawing.Size(270, 36);
            this.ExcelTongQuat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ExcelTongQuat.TabIndex = 62;
            this.ExcelTongQuat.Text = "XUẤT EXCEL TỔNG QUÁT";
            this.ExcelTongQuat.TextColor = System.Drawing.Color.White;
            // 
            // btExcelChiTiet
            // 
            this.btExcelChiTiet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btExcelChiTiet.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btExcelChiTiet.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btExcelChiTiet.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(15, 72, 135);
            this.btExcelChiTiet.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(43, 100, 163);
            this.btExcelChiTiet.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(33, 90, 153);
            this.btExcelChiTiet.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.btExcelChiTiet.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(7, 64, 127);
            this.btExcelChiTiet.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 54, 117);
            this.btExcelChiTiet.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.btExcelChiTiet.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btExcelChiTiet.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btExcelChiTiet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcelChiTiet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btExcelChiTiet.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btExcelChiTiet.Location = new System.Drawing.Point(290, 8);
            this.btExcelChiTiet.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btExcelChiTiet.Name = "btExcelChiTiet";
            this.btExcelChiTiet.Size = new System.Drawing.Size(270, 36);
            this.btExcelChiTiet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btExcelChiTiet.TabIndex = 59;
            this.btExcelChiTiet.Text = "XUẤT EXCEL CHI TIẾT";
            this.btExcelChiTiet.TextColor = System.Drawing.Color.White;
            // 
            // exportScopePanel
            // 
            this.exportScopePanel.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.exportScopePanel.Controls.Add(this.lblExportScope);
            this.exportScopePanel.Controls.Add(this.rbTatCa);
            this.exportScopePanel.Controls.Add(this.rbVeThang);
            this.exportScopePanel.Controls.Add(this.rbVangLai);
            this.exportScopePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exportScopePanel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.exportScopePanel.Location = new System.Drawing.Point(569, 8);
            this.exportScopePanel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.exportScopePanel.Name = "exportScopePanel";
            this.exportScopePanel.Padding = new System.Windows.Forms.Padding(8, 7, 0, 0);
            this.exportScopePanel.Size = new System.Drawing.Size(552, 36);
            this.exportScopePanel.TabIndex = 4;
            this.exportScopePanel.WrapContents = false;
            // 
            // lblExportScope
            // 
            this.lblExportScope.AutoSize = true;
            this.lblExportScope.BackColor = System.Drawing.Color.Transparent;
            this.lblExportScope.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblExportScope.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblExportScope.Location = new System.Drawing.Point(11, 10);
            this.lblExportScope.Margin = new System.Windows.Forms.Padding(3, 3, 12, 0);
            this.lblExportScope.Name = "lblExportScope";
            this.lblExportScope.Size = new System.Drawing.Size(105, 17);
            this.lblExportScope.TabIndex = 0;
            this.lblExportScope.Text = "Phạm vi dữ liệu:";
            // 
            // rbTatCa
            // 
            this.rbTatCa.AutoSize = true;
            this.rbTatCa.BackColor = System.Drawing.Color.Transparent;
            this.rbTatCa.Checked = true;
            this.rbTatCa.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.rbTatCa.Location = new System.Drawing.Point(136, 10);
            this.rbTatCa.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.rbTatCa.Name = "rbTatCa";
            this.rbTatCa.Size = new System.Drawing.Size(61, 21);
            this.rbTatCa.TabIndex = 101;
            this.rbTatCa.TabStop = true;
            this.rbTatCa.Text = "Tất cả";
            this.rbTatCa.UseVisualStyleBackColor = false;
            // 
            // rbVeThang
            // 
            this.rbVeThang.AutoSize = true;
            this.rbVeThang.BackColor = System.Drawing.Color.Transparent;
            this.rbVeThang.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.rbVeThang.Location = new System.Drawing.Point(212, 10);
            this.rbVeThang.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.rbVeThang.Name = "rbVeThang";
            this.rbVeThang.Size = new System.Drawing.Size(77, 21);
            this.rbVeThang.TabIndex = 102;
            this.rbVeThang.Text = "Vé tháng";
            this.rbVeThang.UseVisualStyleBackColor = false;
            // 
            // rbVangLai
            // 
            this.rbVangLai.AutoSize = true;
            this.rbVangLai.BackColor = System.Drawing.Color.Transparent;
            this.rbVangLai.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.rbVangLai.Location = new System.Drawing.Point(304, 10);
            this.rbVangLai.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.rbVangLai.Name = "rbVangLai";
            this.rbVangLai.Size = new System.Drawing.Size(72, 21);
            this.rbVangLai.TabIndex = 103;
            this.rbVangLai.Text = "Vãng lai";
            this.rbVangLai.UseVisualStyleBackColor = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackgroundImage = global::LorveLio.Properties.Resources._029;
            this.pictureBox7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox7.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.pictureBox7.Location = new System.Drawing.Point(1, 565);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(1152, 5);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabIndex = 93;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Visible = false;
            // 
            // tab_TKeDoanhThu
            // 
            this.tab_TKeDoanhThu.AttachedControl = this.tabControlPanel2;
            this.tab_TKeDoanhThu.Name = "tab_TKeDoanhThu";
            this.tab_TKeDoanhThu.Text = "Thống kê doanh thu";
            this.tab_TKeDoanhThu.Visible = false;
            // 
            // tabMonthlyRevenue
            // 
            this.tabMonthlyRevenue.BackColor = System.Drawing.Color.White;
            this.tabMonthlyRevenue.Controls.Add(this.gridMonthlyRevenue);
            this.tabMonthlyRevenue.Controls.Add(this.monthlySummaryPanel);
            this.tabMonthlyRevenue.Controls.Add(this.monthlyFilterPanel);
            this.tabMonthlyRevenue.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabMonthlyRevenue.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tabMonthlyRevenue.Location = new System.Drawing.Point(4, 40);
            this.tabMonthlyRevenue.Name = "tabMonthlyRevenue";
            this.tabMonthlyRevenue.Padding = new System.Windows.Forms.Padding(10);
            this.tabMonthlyRevenue.Size = new System.Drawing.Size(1160, 577);
            this.tabMonthlyRevenue.TabIndex = 1;
            this.tabMonthlyRevenue.Text = "Doanh thu vé tháng";
            // 
            // gridMonthlyRevenue
            // 
            this.gridMonthlyRevenue.AllowUserToAddRows = false;
            this.gridMonthlyRevenue.AllowUserToDeleteRows = false;
            this.gridMonthlyRevenue.AllowUserToResizeRows = false;
            dataGridViewCellStyle37.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            dataGridViewCellStyle37.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle37.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.gridMonthlyRevenue.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle37;
            this.gridMonthlyRevenue.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridMonthlyRevenue.BackgroundColor = System.Drawing.Color.White;
            this.gridMonthlyRevenue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridMonthlyRevenue.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle38.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle38.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridMonthlyRevenue.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle38;
            this.gridMonthlyRevenue.ColumnHeadersHeight = 34;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle39.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle39.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridMonthlyRevenue.DefaultCellStyle = dataGridViewCellStyle39;
            this.gridMonthlyRevenue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMonthlyRevenue.EnableHeadersVisualStyles = false;
            this.gridMonthlyRevenue.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridMonthlyRevenue.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.gridMonthlyRevenue.Location = new System.Drawing.Point(10, 164);
            this.gridMonthlyRevenue.Name = "gridMonthlyRevenue";
            this.gridMonthlyRevenue.ReadOnly = true;
            this.gridMonthlyRevenue.RowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor = System.Drawing.Color.FromArgb(17, 48, 83),
                Font = new System.Drawing.Font("Segoe UI", 9.75F),
                ForeColor = System.Drawing.Color.White,
                SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83),
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            this.gridMonthlyRevenue.RowHeadersVisible = false;
            this.gridMonthlyRevenue.RowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                BackColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Segoe UI", 9.75F),
                ForeColor = System.Drawing.Color.FromArgb(31, 41, 55),
                SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248),
                SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83)
            };
            this.gridMonthlyRevenue.RowTemplate.Height = 30;
            this.gridMonthlyRevenue.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridMonthlyRevenue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMonthlyRevenue.Size = new System.Drawing.Size(1140, 403);
            this.gridMonthlyRevenue.TabIndex = 2;
            // 
            // monthlySummaryPanel
            // 
            this.monthlySummaryPanel.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.monthlySummaryPanel.Controls.Add(this.lblMonthlyCount);
            this.monthlySummaryPanel.Controls.Add(this.lblMonthlyTotal);
            this.monthlySummaryPanel.Controls.Add(this.lblMonthlyCreate);
            this.monthlySummaryPanel.Controls.Add(this.lblMonthlyRenew);
            this.monthlySummaryPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.monthlySummaryPanel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.monthlySummaryPanel.Location = new System.Drawing.Point(10, 102);
            this.monthlySummaryPanel.Name = "monthlySummaryPanel";
            this.monthlySummaryPanel.Padding = new System.Windows.Forms.Padding(8, 12, 8, 8);
            this.monthlySummaryPanel.Size = new System.Drawing.Size(1140, 62);
            this.monthlySummaryPanel.TabIndex = 1;
            // 
            // lblMonthlyCount
            // 
            this.lblMonthlyCount.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthlyCount.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMonthlyCount.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblMonthlyCount.Location = new System.Drawing.Point(8, 12);
            this.lblMonthlyCount.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblMonthlyCount.Name = "lblMonthlyCount";
            this.lblMonthlyCount.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.lblMonthlyCount.Size = new System.Drawing.Size(190, 38);
            this.lblMonthlyCount.TabIndex = 0;
            this.lblMonthlyCount.Text = "Số giao dịch: 0";
            this.lblMonthlyCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMonthlyTotal
            // 
            this.lblMonthlyTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthlyTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMonthlyTotal.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblMonthlyTotal.Location = new System.Drawing.Point(208, 12);
            this.lblMonthlyTotal.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblMonthlyTotal.Name = "lblMonthlyTotal";
            this.lblMonthlyTotal.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.lblMonthlyTotal.Size = new System.Drawing.Size(240, 38);
            this.lblMonthlyTotal.TabIndex = 1;
            this.lblMonthlyTotal.Text = "Tổng doanh thu: 0 đ";
            this.lblMonthlyTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMonthlyCreate
            // 
            this.lblMonthlyCreate.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthlyCreate.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMonthlyCreate.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblMonthlyCreate.Location = new System.Drawing.Point(458, 12);
            this.lblMonthlyCreate.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lblMonthlyCreate.Name = "lblMonthlyCreate";
            this.lblMonthlyCreate.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.lblMonthlyCreate.Size = new System.Drawing.Size(220, 38);
            this.lblMonthlyCreate.TabIndex = 2;
            this.lblMonthlyCreate.Text = "Tạo mới: 0 đ";
            this.lblMonthlyCreate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMonthlyRenew
            // 
            this.lblMonthlyRenew.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthlyRenew.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMonthlyRenew.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblMonthlyRenew.Location = new System.Drawing.Point(691, 12);
            this.lblMonthlyRenew.Name = "lblMonthlyRenew";
            this.lblMonthlyRenew.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.lblMonthlyRenew.Size = new System.Drawing.Size(220, 38);
            this.lblMonthlyRenew.TabIndex = 3;
            this.lblMonthlyRenew.Text = "Gia hạn: 0 đ";
            this.lblMonthlyRenew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // monthlyFilterPanel
            // 
            this.monthlyFilterPanel.BackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            this.monthlyFilterPanel.Controls.Add(this.monthlyFilterFlow);
            this.monthlyFilterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.monthlyFilterPanel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.monthlyFilterPanel.Location = new System.Drawing.Point(10, 10);
            this.monthlyFilterPanel.Name = "monthlyFilterPanel";
            this.monthlyFilterPanel.Padding = new System.Windows.Forms.Padding(10);
            this.monthlyFilterPanel.Size = new System.Drawing.Size(1140, 92);
            this.monthlyFilterPanel.TabIndex = 0;
            // 
            // monthlyFilterFlow
            // 
            this.monthlyFilterFlow.BackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            this.monthlyFilterFlow.Controls.Add(this.lblMonthlyFrom);
            this.monthlyFilterFlow.Controls.Add(this.dtMonthlyFrom);
            this.monthlyFilterFlow.Controls.Add(this.lblMonthlyTo);
            this.monthlyFilterFlow.Controls.Add(this.dtMonthlyTo);
            this.monthlyFilterFlow.Controls.Add(this.lblMonthlyCustomer);
            this.monthlyFilterFlow.Controls.Add(this.txtMonthlyCustomer);
            this.monthlyFilterFlow.Controls.Add(this.lblMonthlyVehicle);
            this.monthlyFilterFlow.Controls.Add(this.cboMonthlyVehicle);
            this.monthlyFilterFlow.Controls.Add(this.lblMonthlyEmployee);
            this.monthlyFilterFlow.Controls.Add(this.cboMonthlyEmployee);
            this.monthlyFilterFlow.Controls.Add(this.lblMonthlyTransaction);
            this.monthlyFilterFlow.Controls.Add(this.cboMonthlyTransaction);
            this.monthlyFilterFlow.Controls.Add(this.btnMonthlySearch);
            this.monthlyFilterFlow.Controls.Add(this.btnMonthlyExport);
            this.monthlyFilterFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthlyFilterFlow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.monthlyFilterFlow.Location = new System.Drawing.Point(10, 10);
            this.monthlyFilterFlow.Name = "monthlyFilterFlow";
            this.monthlyFilterFlow.Size = new System.Drawing.Size(1120, 72);
            this.monthlyFilterFlow.TabIndex = 0;
            // 
            // lblMonthlyFrom
            // 
            this.lblMonthlyFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthlyFrom.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMonthlyFrom.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblMonthlyFrom.Location = new System.Drawing.Point(0, 7);
            this.lblMonthlyFrom.Margin = new System.Windows.Forms.Padding(0, 7, 5, 0);
            this.lblMonthlyFrom.Name = "lblMonthlyFrom";
            this.lblMonthlyFrom.Size = new System.Drawing.Size(55, 28);
            this.lblMonthlyFrom.TabIndex = 0;
            this.lblMonthlyFrom.Text = "Từ ngày";
            this.lblMonthlyFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtMonthlyFrom
            // 
            this.dtMonthlyFrom.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.dtMonthlyFrom.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtMonthlyFrom.CustomFormat = "dd/MM/yyyy";
            this.dtMonthlyFrom.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dtMonthlyFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonthlyFrom.Location = new System.Drawing.Point(60, 6);
            this.dtMonthlyFrom.Margin = new System.Windows.Forms.Padding(0, 6, 14, 0);
            this.dtMonthlyFrom.Name = "dtMonthlyFrom";
            this.dtMonthlyFrom.Size = new System.Drawing.Size(120, 25);
            this.dtMonthlyFrom.TabIndex = 1;
            // 
            // lblMonthlyTo
            // 
            this.lblMonthlyTo.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthlyTo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMonthlyTo.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblMonthlyTo.Location = new System.Drawing.Point(194, 7);
            this.lblMonthlyTo.Margin = new System.Windows.Forms.Padding(0, 7, 5, 0);
            this.lblMonthlyTo.Name = "lblMonthlyTo";
            this.lblMonthlyTo.Size = new System.Drawing.Size(65, 28);
            this.lblMonthlyTo.TabIndex = 2;
            this.lblMonthlyTo.Text = "Đến ngày";
            this.lblMonthlyTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtMonthlyTo
            // 
            this.dtMonthlyTo.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.dtMonthlyTo.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtMonthlyTo.CustomFormat = "dd/MM/yyyy";
            this.dtMonthlyTo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dtMonthlyTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMonthlyTo.Location = new System.Drawing.Point(264, 6);
            this.dtMonthlyTo.Margin = new System.Windows.Forms.Padding(0, 6, 14, 0);
            this.dtMonthlyTo.Name = "dtMonthlyTo";
            this.dtMonthlyTo.Size = new System.Drawing.Size(120, 25);
            this.dtMonthlyTo.TabIndex = 3;
            // 
            // lblMonthlyCustomer
            // 
            this.lblMonthlyCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthlyCustomer.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMonthlyCustomer.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblMonthlyCustomer.Location = new System.Drawing.Point(398, 9);
            this.lblMonthlyCustomer.Margin = new System.Windows.Forms.Padding(0, 9, 5, 0);
            this.lblMonthlyCustomer.Name = "lblMonthlyCustomer";
            this.lblMonthlyCustomer.Size = new System.Drawing.Size(85, 28);
            this.lblMonthlyCustomer.TabIndex = 12;
            this.lblMonthlyCustomer.Text = "Tên khách hàng";
            this.lblMonthlyCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMonthlyCustomer
            // 
            this.txtMonthlyCustomer.BackColor = System.Drawing.Color.White;
            this.txtMonthlyCustomer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMonthlyCustomer.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtMonthlyCustomer.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtMonthlyCustomer.Location = new System.Drawing.Point(488, 8);
            this.txtMonthlyCustomer.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.txtMonthlyCustomer.Name = "txtMonthlyCustomer";
            this.txtMonthlyCustomer.Size = new System.Drawing.Size(230, 27);
            this.txtMonthlyCustomer.TabIndex = 13;
            // 
            // lblMonthlyVehicle
            // 
            this.lblMonthlyVehicle.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthlyVehicle.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMonthlyVehicle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblMonthlyVehicle.Location = new System.Drawing.Point(718, 7);
            this.lblMonthlyVehicle.Margin = new System.Windows.Forms.Padding(0, 7, 5, 0);
            this.lblMonthlyVehicle.Name = "lblMonthlyVehicle";
            this.lblMonthlyVehicle.Size = new System.Drawing.Size(55, 28);
            this.lblMonthlyVehicle.TabIndex = 4;
            this.lblMonthlyVehicle.Text = "Loại xe";
            this.lblMonthlyVehicle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboMonthlyVehicle
            // 
            this.cboMonthlyVehicle.BackColor = System.Drawing.Color.White;
            this.cboMonthlyVehicle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboMonthlyVehicle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboMonthlyVehicle.DropDownHeight = 220;
            this.cboMonthlyVehicle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonthlyVehicle.DropDownWidth = 155;
            this.cboMonthlyVehicle.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cboMonthlyVehicle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cboMonthlyVehicle.IntegralHeight = false;
            this.cboMonthlyVehicle.ItemHeight = 24;
            this.cboMonthlyVehicle.Location = new System.Drawing.Point(778, 6);
            this.cboMonthlyVehicle.Margin = new System.Windows.Forms.Padding(0, 6, 14, 0);
            this.cboMonthlyVehicle.Name = "cboMonthlyVehicle";
            this.cboMonthlyVehicle.Size = new System.Drawing.Size(155, 30);
            this.cboMonthlyVehicle.TabIndex = 5;
            // 
            // lblMonthlyEmployee
            // 
            this.lblMonthlyEmployee.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthlyEmployee.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMonthlyEmployee.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblMonthlyEmployee.Location = new System.Drawing.Point(947, 7);
            this.lblMonthlyEmployee.Margin = new System.Windows.Forms.Padding(0, 7, 5, 0);
            this.lblMonthlyEmployee.Name = "lblMonthlyEmployee";
            this.lblMonthlyEmployee.Size = new System.Drawing.Size(65, 28);
            this.lblMonthlyEmployee.TabIndex = 6;
            this.lblMonthlyEmployee.Text = "Nhân viên";
            this.lblMonthlyEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboMonthlyEmployee
            // 
            this.cboMonthlyEmployee.BackColor = System.Drawing.Color.White;
            this.cboMonthlyEmployee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboMonthlyEmployee.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboMonthlyEmployee.DropDownHeight = 220;
            this.cboMonthlyEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonthlyEmployee.DropDownWidth = 135;
            this.cboMonthlyEmployee.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cboMonthlyEmployee.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cboMonthlyEmployee.IntegralHeight = false;
            this.cboMonthlyEmployee.ItemHeight = 24;
            this.cboMonthlyEmployee.Location = new System.Drawing.Point(0, 43);
            this.cboMonthlyEmployee.Margin = new System.Windows.Forms.Padding(0, 6, 14, 0);
            this.cboMonthlyEmployee.Name = "cboMonthlyEmployee";
            this.cboMonthlyEmployee.Size = new System.Drawing.Size(135, 30);
            this.cboMonthlyEmployee.TabIndex = 7;
            // 
            // lblMonthlyTransaction
            // 
            this.lblMonthlyTransaction.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthlyTransaction.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMonthlyTransaction.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblMonthlyTransaction.Location = new System.Drawing.Point(149, 44);
            this.lblMonthlyTransaction.Margin = new System.Windows.Forms.Padding(0, 7, 5, 0);
            this.lblMonthlyTransaction.Name = "lblMonthlyTransaction";
            this.lblMonthlyTransaction.Size = new System.Drawing.Size(65, 28);
            this.lblMonthlyTransaction.TabIndex = 8;
            this.lblMonthlyTransaction.Text = "Giao dịch";
            this.lblMonthlyTransaction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboMonthlyTransaction
            // 
            this.cboMonthlyTransaction.BackColor = System.Drawing.Color.White;
            this.cboMonthlyTransaction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboMonthlyTransaction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboMonthlyTransaction.DropDownHeight = 220;
            this.cboMonthlyTransaction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonthlyTransaction.DropDownWidth = 105;
            this.cboMonthlyTransaction.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cboMonthlyTransaction.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cboMonthlyTransaction.IntegralHeight = false;
            this.cboMonthlyTransaction.ItemHeight = 24;
            this.cboMonthlyTransaction.Items.AddRange(new object[] {
            "Tất cả",
            "Tạo mới",
            "Gia hạn"});
            this.cboMonthlyTransaction.Location = new System.Drawing.Point(219, 43);
            this.cboMonthlyTransaction.Margin = new System.Windows.Forms.Padding(0, 6, 12, 0);
            this.cboMonthlyTransaction.Name = "cboMonthlyTransaction";
            this.cboMonthlyTransaction.Size = new System.Drawing.Size(105, 30);
            this.cboMonthlyTransaction.TabIndex = 9;
            // 
            // btnMonthlySearch
            // 
            this.btnMonthlySearch.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnMonthlySearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMonthlySearch.FlatAppearance.BorderSize = 0;
            this.btnMonthlySearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnMonthlySearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnMonthlySearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonthlySearch.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnMonthlySearch.ForeColor = System.Drawing.Color.White;
            this.btnMonthlySearch.Location = new System.Drawing.Point(336, 40);
            this.btnMonthlySearch.Margin = new System.Windows.Forms.Padding(0, 3, 8, 0);
            this.btnMonthlySearch.Name = "btnMonthlySearch";
            this.btnMonthlySearch.Size = new System.Drawing.Size(105, 34);
            this.btnMonthlySearch.TabIndex = 10;
            this.btnMonthlySearch.Text = "Thống kê";
            this.btnMonthlySearch.UseVisualStyleBackColor = false;
            this.btnMonthlySearch.Click += new System.EventHandler(this.btnMonthlySearch_Click);
            // 
            // btnMonthlyExport
            // 
            this.btnMonthlyExport.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnMonthlyExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMonthlyExport.FlatAppearance.BorderSize = 0;
            this.btnMonthlyExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnMonthlyExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnMonthlyExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonthlyExport.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnMonthlyExport.ForeColor = System.Drawing.Color.White;
            this.btnMonthlyExport.Location = new System.Drawing.Point(449, 40);
            this.btnMonthlyExport.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.btnMonthlyExport.Name = "btnMonthlyExport";
            this.btnMonthlyExport.Size = new System.Drawing.Size(105, 34);
            this.btnMonthlyExport.TabIndex = 11;
            this.btnMonthlyExport.Text = "Xuất Excel";
            this.btnMonthlyExport.UseVisualStyleBackColor = false;
            this.btnMonthlyExport.Click += new System.EventHandler(this.btnMonthlyExport_Click);
            // 
            // btExcelThuTienThang
            // 
            this.btExcelThuTienThang.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btExcelThuTienThang.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btExcelThuTienThang.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btExcelThuTienThang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcelThuTienThang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btExcelThuTienThang.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btExcelThuTienThang.Location = new System.Drawing.Point(346, 8);
            this.btExcelThuTienThang.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btExcelThuTienThang.Name = "btExcelThuTienThang";
            this.btExcelThuTienThang.Size = new System.Drawing.Size(438, 36);
            this.btExcelThuTienThang.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btExcelThuTienThang.TabIndex = 61;
            this.btExcelThuTienThang.Text = "XUẤT EXCEL THU TIỀN VÉ THÁNG";
            this.btExcelThuTienThang.TextColor = System.Drawing.Color.White;
            // 
            // btTinhHinhGiaoCa
            // 
            this.btTinhHinhGiaoCa.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btTinhHinhGiaoCa.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btTinhHinhGiaoCa.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btTinhHinhGiaoCa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btTinhHinhGiaoCa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btTinhHinhGiaoCa.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btTinhHinhGiaoCa.Location = new System.Drawing.Point(10, 50);
            this.btTinhHinhGiaoCa.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btTinhHinhGiaoCa.Name = "btTinhHinhGiaoCa";
            this.btTinhHinhGiaoCa.Size = new System.Drawing.Size(326, 36);
            this.btTinhHinhGiaoCa.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btTinhHinhGiaoCa.TabIndex = 104;
            this.btTinhHinhGiaoCa.Text = "EXCEL TÌNH HÌNH GIAO CA";
            this.btTinhHinhGiaoCa.TextColor = System.Drawing.Color.White;
            // 
            // RevenueStatisticsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "RevenueStatisticsForm";
            this.Text = "RevenueStatisticsForm";
            this.featureHost.ResumeLayout(false);
            this.featureHeader.ResumeLayout(false);
            this.revenueTabs.ResumeLayout(false);
            this.tabRevenueOverall.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.overallLayout.ResumeLayout(false);
            this.statisticsContentLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKe)).EndInit();
            this.groupSearchInOut.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.exportActionsLayout.ResumeLayout(false);
            this.exportScopePanel.ResumeLayout(false);
            this.exportScopePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.tabMonthlyRevenue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMonthlyRevenue)).EndInit();
            this.monthlySummaryPanel.ResumeLayout(false);
            this.monthlyFilterPanel.ResumeLayout(false);
            this.monthlyFilterFlow.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
