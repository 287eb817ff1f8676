/*
 * Counts the current monthly tickets by company or by apartment/address, on the panel of
 * MainForm1's "Quản lý căn hộ" tab. The summary grid holds one row per group with its number of
 * tickets; tickets without a company (or address) fall in the group "Chưa cập nhật". Choosing a
 * group shows its tickets in the detail grid, with no group chosen it shows them all; XUẤT EXCEL
 * writes the detail grid as shown and the summary. The lists come from
 * TicketMonthProcess.getTicketList and are read again on LÀM MỚI and whenever
 * CompanyDirectoryProcess reports that tickets' company data changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class MonthlyTicketGroupManagementForm : LegacyFeatureFormBase
    {
        private const string NotUpdatedGroup = "Chưa cập nhật";
        private DataTable tickets = new DataTable();

        public MonthlyTicketGroupManagementForm()
        {
            InitializeComponent();
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;

            ConfigureDesignerFeature("Quản lý vé theo công ty/căn hộ", "tabControlPanel43");
            btnlammoi.Click += btnlammoi_Click;
            btnexportds.Click += btnexportds_Click;
            rbtnTheoCongTy.CheckedChanged += Mode_CheckedChanged;
            GridDsCty.SelectionChanged += GridDsCty_SelectionChanged;
            CompanyDirectoryProcess.MonthlyTicketCompanyDataChanged += CompanyDirectory_MonthlyTicketCompanyDataChanged;
            Disposed += (sender, e) => CompanyDirectoryProcess.MonthlyTicketCompanyDataChanged -= CompanyDirectory_MonthlyTicketCompanyDataChanged;
            LoadGroups(true);
        }

        private string GroupColumn
        {
            get { return rbtnTheoCanHo.Checked ? "address" : "company"; }
        }

        private void btnlammoi_Click(object sender, EventArgs e)
        {
            LoadGroups(true);
        }

        private void Mode_CheckedChanged(object sender, EventArgs e)
        {
            LoadGroups(false);
        }

        private void CompanyDirectory_MonthlyTicketCompanyDataChanged(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(CompanyDirectory_MonthlyTicketCompanyDataChanged), sender, e);
                return;
            }
            LoadGroups(true);
        }

        /// <summary>
        /// Fills the summary grid with the groups of the chosen mode, by name with "Chưa cập nhật"
        /// last, and shows all tickets until a group is chosen.
        /// </summary>
        private void LoadGroups(bool reload)
        {
            if (reload)
                tickets = TicketMonthProcess.getTicketList() ?? new DataTable();
            var summary = new DataTable();
            summary.Columns.Add("Nhom", typeof(string));
            summary.Columns.Add("SoLuong", typeof(int));
            if (tickets.Columns.Contains(GroupColumn))
            {
                var groups = tickets.Rows.Cast<DataRow>()
                    .GroupBy(r => GroupName(r[GroupColumn]), StringComparer.CurrentCultureIgnoreCase)
                    .OrderBy(g => g.Key == NotUpdatedGroup)
                    .ThenBy(g => g.Key, StringComparer.CurrentCultureIgnoreCase);
                foreach (var group in groups)
                    summary.Rows.Add(group.Key, group.Count());
            }
            GridDsCty.AutoGenerateColumns = false;
            GridDsCty.DataSource = summary;
            GridDsCty.ClearSelection();
            ShowGroup(null);
        }

        private static string GroupName(object value)
        {
            string name = value == null || value == DBNull.Value ? string.Empty : value.ToString().Trim();
            return name.Length == 0 ? NotUpdatedGroup : name;
        }

        private void GridDsCty_SelectionChanged(object sender, EventArgs e)
        {
            var view = GridDsCty.SelectedRows.Count == 0 ? null : GridDsCty.SelectedRows[0].DataBoundItem as DataRowView;
            ShowGroup(view == null ? null : view["Nhom"].ToString());
        }

        private void ShowGroup(string group)
        {
            var view = new DataView(tickets);
            if (group != null && tickets.Columns.Contains(GroupColumn))
                view.RowFilter = group == NotUpdatedGroup
                    ? "ISNULL(TRIM(" + GroupColumn + "), '') = ''"
                    : "TRIM(" + GroupColumn + ") = '" + group.Replace("'", "''") + "'";
            gridvtcompany.AutoGenerateColumns = false;
            GridViewPerformance.Bind(gridvtcompany, view);
            groupPanel17.Text = group == null
                ? "Tất cả vé tháng: " + view.Count + " vé"
                : (rbtnTheoCanHo.Checked ? "Căn hộ/Địa chỉ: " : "Công ty: ") + group + " (" + view.Count + " vé)";
        }

        private void btnexportds_Click(object sender, EventArgs e)
        {
            if (gridvtcompany.Rows.Count == 0)
            {
                MessageBox.Show(this, "Danh sách chưa có dữ liệu để xuất.", "Xuất Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
                dialog.DefaultExt = "xlsx";
                dialog.FileName = "Ve-thang-theo-" + (rbtnTheoCanHo.Checked ? "can-ho" : "cong-ty") + "_" + DateTime.Now.ToString("ddMMyyyy_HHmm") + ".xlsx";
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    GridExcelExporter.Export(gridvtcompany, GridDsCty, dialog.FileName, "Chi tiet", "Tong quat");
                    UserActivityLogger.Write("Xuất Excel", "Quản lý vé theo công ty/căn hộ", groupPanel17.Text + " ra file " + dialog.FileName);
                    MessageBox.Show(this, "Đã xuất file Excel thành công.", "Xuất Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Không thể xuất Excel: " + ex.Message, "Xuất Excel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
