/*
 * Shows the change history of monthly tickets in a grid, filtered by search text, operation type,
 * vehicle type and date range. The constructor sets up the hosted panel and search box through the
 * base class. ConfigureLogSearch then fills both filter combos, defaults the range to the past
 * year, routes the two view buttons and runs a first load. Both buttons end in LoadLogs, which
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
            LoadLogs(false);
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
