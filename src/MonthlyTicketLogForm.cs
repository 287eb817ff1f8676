/*
 * Shows the change history of monthly tickets in a grid, filtered by search text, operation type,
 * vehicle type and date range. The constructor sets up the hosted panel and search box through the
 * base class. ConfigureLogSearch then fills both filter combos, defaults the range to the past
 * year, routes the two view buttons, the export button and the grid's selection (shown in the boxes
 * above it) and runs a first load. Both view buttons end in LoadLogs, which
 * looks up the filter controls by name on every call, falls back to defaults for any that are
 * missing, and rebinds the grid.
 */
using System;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class MonthlyTicketLogForm : LegacyFeatureFormBase
    {
        public MonthlyTicketLogForm()
        {
            InitializeComponent();
            // Returns early in the designer so no filter data is queried at design time.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;

            ConfigureDesignerFeature("Xem nhật ký vé tháng", "tabControlPanel19");
            ConfigureCardReceiver("txtTimKiemNK");
            ConfigureLogSearch();
        }

        private void ConfigureLogSearch()
        {
            BindFilter(FeatureControl<ComboBox>("cb_LoaiThaoTac"), TicketLogProcess.getLoaiXuLy(), "ProcessType");
            BindFilter(FeatureControl<ComboBox>("cb_loaiXe"), TicketLogProcess.getLoaiXe() as System.Data.DataTable, "IDPart");
            var ngayBD = FeatureControl<DateTimePicker>("NK_NgayBD");
            var ngayKT = FeatureControl<DateTimePicker>("NK_NgayKT");
            if (ngayBD != null) ngayBD.Value = DateTime.Now.AddYears(-1);
            if (ngayKT != null) ngayKT.Value = DateTime.Now;
            TakeOverClick("btXemNhatKy", btXemNhatKy_Click);
            TakeOverClick("btXemNhatKyAll", btXemNhatKyAll_Click);
            TakeOverClick("btXualExcelNhatKy", btXualExcelNhatKy_Click);
            gvHeThong_XemThongTin.SelectionChanged += gvHeThong_XemThongTin_SelectionChanged;
            LoadLogs(false);
        }

        /// <summary>
        /// Shows the selected entry and its ticket photo in the boxes above the grid, as MainForm1's
        /// log tab does.
        /// </summary>
        private void gvHeThong_XemThongTin_SelectionChanged(object sender, EventArgs e)
        {
            if (gvHeThong_XemThongTin.SelectedRows.Count == 0 || !(gvHeThong_XemThongTin.SelectedRows[0].DataBoundItem is System.Data.DataRowView row)) return;
            txtLoaiXL.Text = row["processtype"].ToString();
            txtNgayXL.Text = row["dateprocess"].ToString();
            txtNguoiXuLy.Text = row["account"].ToString();
            txtMTNK.Text = row["id"].ToString();
            txtBSNK.Text = row["digit"].ToString();
            txtTenNK.Text = row["tenkh"].ToString();
            txtCmndNK.Text = row["CMND"].ToString();
            txtEmailNK.Text = row["email"].ToString();
            txtCanHoNK.Text = row["address"].ToString();
            txtLoaiXeNK.Text = row["idpart"].ToString();
            txtHXNK.Text = row["carkind"].ToString();
            txtNgayBDNK.Text = row["datestart"].ToString();
            txtNgayKTNK.Text = row["dateend"].ToString();
            txtGhiChuNK.Text = row["note"].ToString();
            try { PicImages.Image = row["Images"].ToString() == "" ? null : SaveDb.ShowTicketImages("HinhVeThang", row["Images"].ToString()); }
            catch { PicImages.Image = null; }
        }

        private void btXualExcelNhatKy_Click(object sender, EventArgs e)
        {
            var logs = gvHeThong_XemThongTin.DataSource as System.Data.DataTable;
            if (logs == null) return;
            ExcelController.Excel_ThongKeNhatky("EXCEL CHI TIẾT NHẬT KÝ VÉ THÁNG",
                "TỪ " + NK_NgayBD.Value.ToString("dd/MM/yyyy ") + " ĐẾN" + NK_NgayKT.Value.ToString("dd/MM/yyyy "),
                txtTimKiemNK.Text + " - " + cb_LoaiThaoTac.Text + " - " + cb_loaiXe.Text, logs);
        }

        private static void BindFilter(ComboBox combo, System.Data.DataTable source, string member)
        {
            if (combo == null) return;
            // The old source and member names are cleared before the new names are set, so the new
            // names never need to exist in the previous table; the source is assigned last. A null
            // table leaves the combo empty with nothing selected.
            combo.DataSource = null;
            combo.DisplayMember = string.Empty;
            combo.ValueMember = string.Empty;
            combo.DisplayMember = member;
            combo.ValueMember = member;
            combo.DataSource = source;
            if (combo.Items.Count > 0) combo.SelectedIndex = 0;
        }

        private void btXemNhatKy_Click(object sender, EventArgs e)
        {
            LoadLogs(false);
        }

        private void btXemNhatKyAll_Click(object sender, EventArgs e)
        {
            LoadLogs(true);
        }

        private void LoadLogs(bool all)
        {
            var grid = FeatureControl<DataGridView>("gvHeThong_XemThongTin");
            var search = FeatureControl<TextBox>("txtTimKiemNK");
            var type = FeatureControl<ComboBox>("cb_LoaiThaoTac");
            var kind = FeatureControl<ComboBox>("cb_loaiXe");
            var from = FeatureControl<DateTimePicker>("NK_NgayBD");
            var to = FeatureControl<DateTimePicker>("NK_NgayKT");
            if (grid == null) return;
            string keyword = search == null ? string.Empty : search.Text.Trim();
            // Filters use the displayed Text, which is the ProcessType or IDPart value because the
            // display and value members match.
            string processType = type == null ? string.Empty : type.Text.Trim();
            string carKind = kind == null ? string.Empty : kind.Text.Trim();
            var data = all
                ? TicketLogProcess.getNhatKyAll(keyword, processType, carKind)
                : TicketLogProcess.getNhatKy(keyword, processType, carKind,
                    from == null ? DateTime.Now.AddYears(-1) : from.Value,
                    to == null ? DateTime.Now : to.Value);
            // Only the designer's columns are shown; each maps to a field through its
            // DataPropertyName.
            grid.AutoGenerateColumns = false;
            GridViewPerformance.Bind(grid, data);
            grid.ClearSelection();
        }
    }
}
