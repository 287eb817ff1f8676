/*
 * Loads the vehicle-type table into the grid, copies the selected row into the editor boxes, and
 * lets the user add, update or delete from those boxes. The search box filters the loaded table in
 * place. Each action validates the editor, builds a PartProcess from the trimmed text, and shows a
 * message chosen from the returned PartStatus. Only a thanhcong result writes an activity log
 * entry and reloads the grid, so the list never changes after a failed or duplicate result.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveLio
{
    /// <summary>
    /// Màn hình quản lý loại xe, CRUD trực tiếp trên cùng một giao diện.
    /// </summary>
    public partial class VehicleTypeManagementForm : Form
    {
        /// <summary>
        /// Last table loaded by ReloadData; the search filter works on its DefaultView, and it
        /// stays null until the first load.
        /// </summary>
        private DataTable data;

        public VehicleTypeManagementForm()
        {
            InitializeComponent();
            ModernTheme.Apply(this);
        }

        private void VehicleTypeManagementForm_Load(object sender, EventArgs e)
        {
            ReloadData();
        }

        private void ReloadData()
        {
            data = PartProcess.getPart();
            gridVehicleTypes.AutoGenerateColumns = true;
            GridViewPerformance.Bind(gridVehicleTypes, data);
            txtSearch_TextChanged(txtSearch, EventArgs.Empty);
            if (gridVehicleTypes.Columns.Contains("amount"))
                gridVehicleTypes.Columns["amount"].HeaderText = "Phí 30 ngày";
            if (gridVehicleTypes.Columns.Contains("limit"))
                gridVehicleTypes.Columns["limit"].HeaderText = "Phí ngày lẻ";
            // The count uses all rows of the table, not the rows left visible by the search
            // filter.
            lblCount.Text = "Tổng số: " + (data == null ? 0 : data.Rows.Count);
        }

        /// <summary>
        /// The parsed numbers are thrown away; they only prove the text is numeric under the
        /// current culture. For example, a 30-day fee of "15000.5" passes, but a day fee of "12.5"
        /// fails because it must be an int.
        /// </summary>
        private bool ValidateInput()
        {
            if (string.IsNullOrWhiteSpace(txtName.Text) || string.IsNullOrWhiteSpace(txtSign.Text))
            {
                MessageBox.Show(this, "Vui lòng nhập tên và ký hiệu loại xe.", "Thiếu thông tin");
                return false;
            }

            decimal amount;
            int limit;
            if (!decimal.TryParse(txtAmount.Text, out amount) || !int.TryParse(txtLimit.Text, out limit))
            {
                MessageBox.Show(this, "Phí 30 ngày và phí ngày lẻ phải là số.", "Dữ liệu không hợp lệ");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends trimmed text rather than the parsed numbers, so it relies on ValidateInput having
        /// run first.
        /// </summary>
        private PartProcess CreateProcess()
        {
            var process = new PartProcess();
            process.part.Id = txtId.Text.Trim();
            process.part.Name = txtName.Text.Trim();
            process.part.Sign = txtSign.Text.Trim();
            process.part.Amount = txtAmount.Text.Trim();
            process.part.Limit = txtLimit.Text.Trim();
            return process;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            ClearEditor();
            // The code box is read-only, so its value comes only from here or from a selected grid
            // row.
            txtId.Text = PartProcess.getMaxPart().ToString();
            txtName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateInput()) return;

            var status = CreateProcess().InsertPart();
            ShowStatus(status, "Đã thêm loại xe.");
            if (status == PartStatus.thanhcong)
            {
                // The log reads the editor boxes, so it must run before ClearEditor empties them.
                UserActivityLogger.WriteImmediate("Thêm loại xe", "Quản lý loại xe", "Đã tạo loại xe: " + txtName.Text.Trim() + "; mã: " + txtId.Text.Trim());
                ReloadData();
                ClearEditor();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // An empty code means no row has been selected and New was not pressed, so there is
            // nothing to update.
            if (string.IsNullOrWhiteSpace(txtId.Text) || !ValidateInput()) return;

            var status = CreateProcess().UpdatePart();
            ShowStatus(status, "Đã cập nhật loại xe.");
            if (status == PartStatus.thanhcong)
            {
                UserActivityLogger.WriteImmediate("Cập nhật loại xe", "Quản lý loại xe", "Đã cập nhật loại xe: " + txtName.Text.Trim() + "; mã: " + txtId.Text.Trim());
                ReloadData();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtId.Text)) return;
            if (MessageBox.Show(this, "Xóa loại xe đang chọn?", "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            var status = CreateProcess().DeletePart();
            ShowStatus(status, "Đã xóa loại xe.");
            if (status == PartStatus.thanhcong)
            {
                // Logged before ClearEditor so the deleted name and code are still in the boxes.
                UserActivityLogger.WriteImmediate("Xóa loại xe", "Quản lý loại xe", "Đã xóa loại xe: " + txtName.Text.Trim() + "; mã: " + txtId.Text.Trim());
                ReloadData();
                ClearEditor();
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            ReloadData();
        }

        private void gridVehicleTypes_SelectionChanged(object sender, EventArgs e)
        {
            if (gridVehicleTypes.CurrentRow == null || gridVehicleTypes.CurrentRow.DataBoundItem == null) return;
            var row = gridVehicleTypes.CurrentRow.DataBoundItem as DataRowView;
            if (row == null) return;
            // The indexer throws if the bound table lacks any of these column names.
            txtId.Text = row.Row["id"].ToString();
            txtName.Text = row.Row["name"].ToString();
            txtAmount.Text = row.Row["amount"].ToString();
            txtSign.Text = row.Row["sign"].ToString();
            txtLimit.Text = row.Row["limit"].ToString();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (data == null) return;
            // Doubling a single quote keeps it inside the quoted literal of the filter, so O'Neil
            // becomes O''Neil. Because the code is converted to a string, typing "1" matches codes
            // 1, 10 and 21.
            var value = MainForm1.EscapeLikeValue(txtSearch.Text);
            data.DefaultView.RowFilter = string.IsNullOrWhiteSpace(value)
                ? string.Empty
                : "Convert(id, 'System.String') LIKE '%" + value + "%' OR name LIKE '%" + value + "%' OR sign LIKE '%" + value + "%'";
        }

        private void ClearEditor()
        {
            txtId.Clear();
            txtName.Clear();
            txtSign.Clear();
            // Fees reset to "0" so they already pass the numeric check, while empty name and
            // symbol still fail it.
            txtAmount.Text = "0";
            txtLimit.Text = "0";
        }

        /// <summary>
        /// A status not listed here, including thanhcong, keeps the success text. For example,
        /// trungten replaces it with the duplicate-name message.
        /// </summary>
        private void ShowStatus(PartStatus status, string success)
        {
            string message = success;
            if (status == PartStatus.trungten) message = "Tên loại xe đã tồn tại.";
            else if (status == PartStatus.trungkyhieu) message = "Ký hiệu đã tồn tại.";
            else if (status == PartStatus.trungmathe) message = "Mã loại xe đã tồn tại.";
            else if (status == PartStatus.thatbai) message = "Không thể thực hiện thao tác.";
            MessageBox.Show(this, message, "Thông báo");
        }
    }
}
