/*
 * The personnel screen: MainForm1's "Quản lý nhân sự" tab as a feature screen. The first tab lists
 * the staff (every account but the administrators) and adds, edits and deletes them through
 * UserCarProcess; the second lists the shifts (WorkAssign) of the staff member chosen in its own
 * list for one day or a range of days, and exports that list to Excel. The staff table is shared
 * by both lists; the role combos of the add and edit boxes share the role table. The search box
 * filters the first tab's list in place by card code, full name or account; reload reads the
 * table again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class PersonnelInformationForm : LegacyFeatureFormBase
    {
        private DataTable tbNhanVien;
        private DataTable tbChucVu;

        /// <summary>
        /// The personnel tab's handlers never use the signed-in account; the parameter is the one
        /// ModernMainForm hands every screen that it opens for a user.
        /// </summary>
        public PersonnelInformationForm(UserCar user)
        {
            InitializeComponent();
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            ConfigureDesignerFeature("Thông tin nhân sự", "tabControNS");
            // The responsive layout moves every control beside the staff list into its side column;
            // the search bar goes back over the list, docked after that column so it spans the list only.
            tabControlPanel1.Controls.Add(pnlToolbar);
            tabControlPanel1.Controls.SetChildIndex(pnlToolbar, 1);
            // A tapped card fills the new employee's card code, as MainForm1's reader did.
            ConfigureCardReceiver("i_TNV_MaThe");
            LoadEmployee();
            disableChinhSuaNV();
            LoadFunctionalRelative();
        }

        private void LoadEmployee()
        {
            tbNhanVien = UserCarProcess.getUserCar();
            if (tbNhanVien == null) return;
            GridViewHuman.AutoGenerateColumns = false;
            // A view of its own, so the search filters this list and not the attendance tab's.
            GridViewPerformance.Bind(GridViewHuman, new DataView(tbNhanVien));
            GridViewHumanKeeper.AutoGenerateColumns = false;
            GridViewPerformance.Bind(GridViewHumanKeeper, tbNhanVien);
        }

        private void LoadFunctionalRelative()
        {
            tbChucVu = FunctionalProcess.getfunctional();
            if (tbChucVu == null) return;
            i_CSNV_ChucVu.DisplayMember = "Name";
            i_CSNV_ChucVu.ValueMember = "ID";
            i_CSNV_ChucVu.DataSource = tbChucVu;
            i_TNV_ChucVu.DisplayMember = "Name";
            i_TNV_ChucVu.ValueMember = "ID";
            i_TNV_ChucVu.DataSource = tbChucVu;
        }

        private void btTaoNVThem_Click(object sender, EventArgs e)
        {
            if (!checkTaoNVThem())
            {
                MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                return;
            }

            UserCarProcess process = new UserCarProcess();
            process.UserCar.Id = i_TNV_MaThe.Text;
            process.UserCar.Account = i_TNV_HoTen.Text;
            process.UserCar.NameUser = i_TNV_TaiKhoan.Text;
            process.UserCar.Pass = i_TNV_MatKhau.Text;
            process.UserCar.IdFunct = i_TNV_ChucVu.SelectedValue.ToString();
            process.UserCar.Sex = i_TNV_GioiTinh.Text.ToLower() == "nam";
            InsertUserCarStatus status = process.InsertUserCar();
            if (status == InsertUserCarStatus.trungusername)
                MessageBox.Show(this, "Trùng tên tài khoản");
            else if (status == InsertUserCarStatus.trungmathe)
                MessageBox.Show(this, "Trùng mã thẻ");
            else if (status == InsertUserCarStatus.thatbai)
                MessageBox.Show(this, "Thêm thất bại");
            else
            {
                resetTaoNVThem();
                // The new row comes back from the database with its role name. getUserCar leaves out
                // the Ad role, so an administrator added here gives no row and is not listed.
                DataRow added = UserCarProcess.getUserCar(process.UserCar.Id);
                if (added != null) tbNhanVien.ImportRow(added);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            DataView view = GridViewHuman.DataSource as DataView;
            if (view == null) return;
            // Quotes are doubled and wildcards bracketed so that they match literally, as on the
            // company screen: O'Neil% becomes O''Neil[%].
            string value = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            view.RowFilter = value.Length == 0
                ? string.Empty
                : "id LIKE '%" + value + "%' OR account LIKE '%" + value + "%' OR nameuser LIKE '%" + value + "%'";
        }

        /// <summary>
        /// Reads the staff table again for both lists and keeps the text of the search box.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            LoadEmployee();
            txtSearch_TextChanged(sender, e);
        }

        private void btTaoNVHuy_Click(object sender, EventArgs e)
        {
            resetTaoNVThem();
        }

        private void GridViewHuman_SelectionChanged(object sender, EventArgs e)
        {
            BindingCSNV();
        }

        /// <summary>
        /// The first click opens the selected employee for editing; the second saves. When the
        /// password box still holds the stored password the password is left as it is.
        /// </summary>
        private void btCSNVCapNhat_Click(object sender, EventArgs e)
        {
            if (btCSNVCapNhat.Text == "CHỈNH SỬA")
            {
                enableChinhSuaNV();
                btCSNVCapNhat.Text = "CẬP NHẬT";
                GridViewHuman.Enabled = false;
                return;
            }

            if (GridViewHuman.SelectedRows.Count == 0)
                return;
            btCSNVCapNhat.Text = "CHỈNH SỬA";
            disableChinhSuaNV();
            GridViewHuman.Enabled = true;
            if (!checkCSNVThem())
            {
                MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                return;
            }

            UserCarProcess process = new UserCarProcess();
            process.UserCar.Id = i_CSNV_MaThe.Text;
            process.UserCar.Account = i_CSNV_HoTen.Text;
            process.UserCar.NameUser = i_CSNV_TaiKhoan.Text;
            process.UserCar.Pass = i_CSNV_MatKhau.Text;
            process.UserCar.IdFunct = i_CSNV_ChucVu.SelectedValue.ToString();
            process.UserCar.Sex = i_CSNV_GioiTinh.Text.ToLower() == "nam";
            InsertUserCarStatus status = UserCarProcess.getPassword(process.UserCar.Id) == i_CSNV_MatKhau.Text
                ? process.UpdateUserCarNoPass()
                : process.UpdateUserCar();
            if (status == InsertUserCarStatus.trungusername)
            {
                MessageBox.Show(this, "Trùng tên tài khoản");
                return;
            }
            if (status == InsertUserCarStatus.trungmathe)
            {
                MessageBox.Show(this, "Trùng mã thẻ");
                return;
            }
            if (status == InsertUserCarStatus.thatbai)
            {
                MessageBox.Show(this, "Thêm thất bại");
                return;
            }

            DataGridViewRow row = GridViewHuman.SelectedRows[0];
            row.Cells[1].Value = i_CSNV_HoTen.Text;
            row.Cells[2].Value = i_CSNV_ChucVu.Text;
            row.Cells[3].Value = i_CSNV_TaiKhoan.Text;
            row.Cells[4].Value = i_CSNV_MatKhau.Text;
            row.Cells[5].Value = i_CSNV_GioiTinh.Text;
        }

        private void btCSNVHuy_Click(object sender, EventArgs e)
        {
            btCSNVCapNhat.Text = "CHỈNH SỬA";
            disableChinhSuaNV();
            GridViewHuman.Enabled = true;
        }

        private void GridViewHuman_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                GridViewNVMenuStrip.Show(GridViewHuman, e.X, e.Y);
        }

        private void GridViewHuman_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                deleteNhanvien();
        }

        private void bt_xoanhanvien_Click(object sender, EventArgs e)
        {
            deleteNhanvien();
        }

        /// <summary>
        /// Lists the shifts of the employee selected in the attendance tab's staff list that began
        /// on the chosen day, or between the two chosen days.
        /// </summary>
        private void btDoChamcong_Click(object sender, EventArgs e)
        {
            DateTime timeStart;
            DateTime timeEnd;
            if (raDayOne.Checked)
            {
                timeStart = timeEnd = InputDayOnly.Value;
            }
            else
            {
                timeStart = InputDayBegin.Value;
                timeEnd = InputDayEnd.Value;
            }
            if (GridViewHumanKeeper.SelectedRows.Count == 0)
                return;
            string id = GridViewHumanKeeper.SelectedRows[0].Cells[0].Value.ToString();
            gvNhanSu_ChamCong.AutoGenerateColumns = false;
            GridViewPerformance.Bind(gvNhanSu_ChamCong, UserCarProcess.getWorkAssign(id, timeStart.ToString("yyyyMMdd"), timeEnd.ToString("yyyyMMdd")));
        }

        private void btXuatExcelChamCong_Click(object sender, EventArgs e)
        {
            ExcelController.Excel_ThongTinDangNhap(gvNhanSu_ChamCong.DataSource as DataTable);
        }

        private void enableChinhSuaNV()
        {
            g_ChinhSuaNhanVien.Enabled = true;
            i_CSNV_MaThe.Enabled = false;
        }

        private void disableChinhSuaNV()
        {
            g_ChinhSuaNhanVien.Enabled = false;
        }

        private void BindingCSNV()
        {
            if (GridViewHuman.SelectedRows.Count == 0)
                return;
            DataRowView view = GridViewHuman.SelectedRows[0].DataBoundItem as DataRowView;
            if (view == null) return;
            DataRow row = view.Row;
            i_CSNV_ChucVu.Text = row["functional"].ToString();
            i_CSNV_GioiTinh.Text = row["sex"].ToString();
            i_CSNV_HoTen.Text = row["account"].ToString();
            i_CSNV_MaThe.Text = row["id"].ToString();
            i_CSNV_MatKhau.Text = row["pass"].ToString();
            i_CSNV_TaiKhoan.Text = row["nameuser"].ToString();
        }

        private bool deleteNhanvien()
        {
            if (MessageBox.Show(this, "Bạn có muốn xóa nhân viên này ?", "Cảnh báo", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return false;
            UserCarProcess process = new UserCarProcess();
            process.UserCar.Id = i_CSNV_MaThe.Text;
            if (process.DeleteUserCar() == InsertUserCarStatus.thanhcong && GridViewHuman.SelectedRows.Count > 0)
                GridViewHuman.Rows.Remove(GridViewHuman.SelectedRows[0]);
            return true;
        }

        private void resetTaoNVThem()
        {
            i_TNV_MaThe.Text = "";
            i_TNV_HoTen.Text = "";
            i_TNV_TaiKhoan.Text = "";
            i_TNV_MatKhau.Text = "";
        }

        private bool checkTaoNVThem()
        {
            return i_TNV_MaThe.Text != "" && i_TNV_HoTen.Text != "" && i_TNV_TaiKhoan.Text != ""
                && i_TNV_MatKhau.Text != "" && i_TNV_ChucVu.Text != "" && i_TNV_GioiTinh.Text != "";
        }

        private bool checkCSNVThem()
        {
            return i_CSNV_MaThe.Text != "" && i_CSNV_HoTen.Text != "" && i_CSNV_TaiKhoan.Text != ""
                && i_CSNV_MatKhau.Text != "" && i_CSNV_ChucVu.Text != "" && i_CSNV_GioiTinh.Text != "";
        }
    }
}
