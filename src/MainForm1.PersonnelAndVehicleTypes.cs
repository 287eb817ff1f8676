/*
 * Handlers and helpers on the main form for four screens: staff records, vehicle types, smart-card
 * creation and the admin password change. Most handlers follow one path: check that the input
 * fields are filled, copy them into a UserCarProcess, PartProcess or SmartCardProcess object, call
 * its insert, update or delete method, then show a message for each failure status or patch the
 * bound grid in place. The grids and combo boxes share form-level DataTables (tbNhanVien,
 * tbChucVu, tbLoaiXe, tbDSThe, tbDSTongThe), so a row imported into one table shows up in every
 * control bound to it. The edit buttons use their own Text as the mode flag, so the label strings
 * compared in the click handlers must match the labels they set. The SetComm* and SetlblMessage
 * methods let background threads write into text controls.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Net.Sockets;
namespace LorveLio
{
    public partial class MainForm1 : Form
    {
        #region func Delegate
        #region Xử Lý Cross-Thread & CallBack & Delegate
        /// <summary>
        /// Writes text into txtMaVach from any thread. Off the UI thread it wraps itself in a
        /// SetTextCallback and calls Invoke, which runs the same method on the form's thread. On
        /// that second pass InvokeRequired is false and the else branch assigns the text.
        /// </summary>
        private void SetCommTraCuuVR(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.txtMaVach.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTraCuuVR);
                // Invoke is synchronous, so the calling thread waits until the UI thread has
                // assigned the text before it continues.
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.txtMaVach.Text = text;
            }
        }

        /// <summary>
        /// Same marshalling pattern as SetCommTraCuuVR, targeting tbBienSoVt.
        /// </summary>
        private void SetCommTraCuuVRVT(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.tbBienSoVt.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTraCuuVRVT);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbBienSoVt.Text = text;
            }
        }

        /// <summary>
        /// Same marshalling pattern, targeting tbNKTim.
        /// </summary>
        private void SetCommNKtim(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.tbNKTim.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommNKtim);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbNKTim.Text = text;
            }
        }

        /// <summary>
        /// Same marshalling pattern, targeting tbMTVT.
        /// </summary>
        private void SetCommMatTheThang(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.tbMTVT.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommMatTheThang);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbMTVT.Text = text;
            }
        }

        /// <summary>
        /// Same marshalling pattern, targeting tbTimKH.
        /// </summary>
        private void SetCommKHTheThang(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.tbTimKH.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommKHTheThang);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbTimKH.Text = text;
            }
        }
        /// <summary>
        /// Same marshalling pattern, targeting lbdatontaithe, the label that
        /// txtTheChip_MaThe_TextChanged also writes directly from the UI thread.
        /// </summary>
        private void SetlblMessage(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.lbdatontaithe.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblMessage);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lbdatontaithe.Text = text;
            }
        }
        #endregion
        #endregion
        #region eventByButton
        private void btnChangePassAdmin_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this handler until the password dialog closes; the current
            // nhanvien object is passed in.
            new ChangePasswordForm(nhanvien).ShowDialog();
        }

        /// <summary>
        /// Creates a staff record: checks the six input fields, copies them into a new
        /// UserCarProcess, inserts it, and on success appends the stored row to the grid instead of
        /// reloading the whole list.
        /// </summary>
        private void btTaoNVThem_Click(object sender, EventArgs e)
        {
            if (!checkTaoNVThem())
            {
                MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                return;
            }

            UserCarProcess UpdateUserCarProcess = new UserCarProcess();
            UpdateUserCarProcess.UserCar.Id = i_TNV_MaThe.Text;
            UpdateUserCarProcess.UserCar.Account = i_TNV_HoTen.Text;           
            UpdateUserCarProcess.UserCar.NameUser = i_TNV_TaiKhoan.Text;
            UpdateUserCarProcess.UserCar.Pass = i_TNV_MatKhau.Text;
            // checkTaoNVThem only checks that the combo's Text is non-empty. If nothing is
            // actually selected, SelectedValue is null and ToString throws here.
            UpdateUserCarProcess.UserCar.IdFunct = i_TNV_ChucVu.SelectedValue.ToString();
           
                // Sex is true only when the gender text equals "nam" after ToLower, so "Nam" or
                // "NAM" also match. Any other non-empty text gives false.
                if (i_TNV_GioiTinh.Text.ToLower() == "nam")
                    UpdateUserCarProcess.UserCar.Sex = true;
                else
                    UpdateUserCarProcess.UserCar.Sex = false;
                InsertUserCarStatus statusInsertUserCarProcess;
                statusInsertUserCarProcess = UpdateUserCarProcess.InsertUserCar();
                // Only the three listed statuses count as failures. Any other value returned by
                // InsertUserCar falls through to the success branch.
                if (statusInsertUserCarProcess == InsertUserCarStatus.trungusername)
                    MessageBox.Show(this, "Trùng tên tài khoản");
                else if (statusInsertUserCarProcess == InsertUserCarStatus.trungmathe)
                    MessageBox.Show(this, "Trùng mã thẻ");
                else if (statusInsertUserCarProcess == InsertUserCarStatus.thatbai)
                    MessageBox.Show(this, "Thêm thất bại");
                else
                {

                    // The new row is re-read by Id from storage and copied into the grid's
                    // existing table with ImportRow. LoadEmployee binds that same table to
                    // GridViewHumanKeeper, so while both grids still use it, the keeper grid shows
                    // the row too.
                    resetTaoNVThem();
                    DataTable db = (DataTable)GridViewHuman.DataSource;
                    db.ImportRow(UserCarProcess.getUserCar(UpdateUserCarProcess.UserCar.Id));
                    // AutoGenerateColumns is set to false before the DataSource is re-assigned, so
                    // the designer-defined columns are kept and no extra ones are added.
                    GridViewHuman.AutoGenerateColumns = false;
                    GridViewHuman.DataSource = db;
                }
            
        }
        private void btTaoNVHuy_Click(object sender, EventArgs e)
        {
            resetTaoNVThem();
        }

        private void GridViewHuman_SelectionChanged(object sender, EventArgs e)
        {
            // Each selection change copies the selected row into the edit fields through
            // BindingCSNV.
            BindingCSNV();
        }

        /// <summary>
        /// The button label is the mode flag. With "CHỈNH SỬA" a click enables the edit group and
        /// renames the button to "CẬP NHẬT". The grid is disabled so its selection cannot change
        /// and BindingCSNV cannot overwrite the fields being edited. The next click saves.
        /// </summary>
        private void btCSNVCapNhat_Click(object sender, EventArgs e)
        {
            if (btCSNVCapNhat.Text == "CHỈNH SỬA")
            {
                enableChinhSuaNV();
                btCSNVCapNhat.Text = "CẬP NHẬT";
                GridViewHuman.Enabled = false;
            }
            else
            {
                // With no selected row the click does nothing and the form stays in edit mode.
                if (GridViewHuman.SelectedRows.Count == 0)
                    return;
                // Edit mode is left before validation. A validation failure therefore returns with
                // the form already back in view mode, while the fields keep the typed values until
                // the next selection change.
                btCSNVCapNhat.Text = "CHỈNH SỬA";
                disableChinhSuaNV();
                GridViewHuman.Enabled = true;
                if (!checkCSNVThem())
                {
                    MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                    return;
                }

                UserCarProcess UpdateUserCarProcess = new UserCarProcess();
                UpdateUserCarProcess.UserCar.Id = i_CSNV_MaThe.Text;
                UpdateUserCarProcess.UserCar.Account = i_CSNV_HoTen.Text;
                UpdateUserCarProcess.UserCar.NameUser = i_CSNV_TaiKhoan.Text;
                UpdateUserCarProcess.UserCar.Pass = i_CSNV_MatKhau.Text;
                UpdateUserCarProcess.UserCar.IdFunct = i_CSNV_ChucVu.SelectedValue.ToString();
      
                    if (i_CSNV_GioiTinh.Text.ToLower() == "nam")
                        UpdateUserCarProcess.UserCar.Sex = true;
                    else
                        UpdateUserCarProcess.UserCar.Sex = false;

                    // Chooses the update method by comparing the stored password with the field.
                    // If the field still holds the stored value (stored "abc", field "abc"),
                    // UpdateUserCarNoPass runs. Any other value (field "xyz") goes through
                    // UpdateUserCar.
                    string matkhaucu = UserCarProcess.getPassword(UpdateUserCarProcess.UserCar.Id);
                    if (matkhaucu == i_CSNV_MatKhau.Text)
                    {
                        InsertUserCarStatus statusInsertUserCarProcess = UpdateUserCarProcess.UpdateUserCarNoPass();
                        if (statusInsertUserCarProcess == InsertUserCarStatus.trungusername)
                        {
                            MessageBox.Show(this, "Trùng tên tài khoản");
                            return;
                        }
                        else if (statusInsertUserCarProcess == InsertUserCarStatus.trungmathe)
                        {
                            MessageBox.Show(this, "Trùng mã thẻ");
                            return;
                        }
                        else if (statusInsertUserCarProcess == InsertUserCarStatus.thatbai)
                        {
                            MessageBox.Show(this, "Thêm thất bại");
                            return;
                        }
                    }
                    else
                    {
                        InsertUserCarStatus statusInsertUserCarProcess = UpdateUserCarProcess.UpdateUserCar();
                        if (statusInsertUserCarProcess == InsertUserCarStatus.trungusername)
                        {
                            MessageBox.Show(this, "Trùng tên tài khoản");
                            return;
                        }
                        else if (statusInsertUserCarProcess == InsertUserCarStatus.trungmathe)
                        {
                            MessageBox.Show(this, "Trùng mã thẻ");
                            return;
                        }
                        else if (statusInsertUserCarProcess == InsertUserCarStatus.thatbai)
                        {
                            MessageBox.Show(this, "Thêm thất bại");
                            return;
                        }
                    }

                    // After a successful update, the selected grid row is patched in place rather
                    // than reloaded. Cells are addressed by index 1 to 5, so this depends on the
                    // grid's column order. Cell 0 (the id) is not written because i_CSNV_MaThe
                    // stays locked while editing.
                    DataGridViewRow row = GridViewHuman.SelectedRows[0];
                    row.Cells[1].Value = i_CSNV_HoTen.Text;
                    row.Cells[2].Value = i_TNV_ChucVu.Text;
                    row.Cells[3].Value = i_CSNV_TaiKhoan.Text;
                    row.Cells[4].Value = i_CSNV_MatKhau.Text;
                    row.Cells[5].Value = i_CSNV_GioiTinh.Text;
                
            }
        }
      
        private void btCSNVHuy_Click(object sender, EventArgs e)
        {
            // Cancel restores view mode without reverting the fields. They keep the edited text
            // until the grid selection changes and BindingCSNV runs again.
            btCSNVCapNhat.Text = "CHỈNH SỬA";
            disableChinhSuaNV();
            GridViewHuman.Enabled = true;
        }
        private void GridViewHuman_MouseClick(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to the grid, so the context menu opens at the click point
            // inside GridViewHuman.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                GridViewNVMenuStrip.Show(GridViewHuman, e.X, e.Y);
        }
        private void GridViewHuman_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key and the menu button both go through deleteNhanvien, so the same
                // confirmation applies to both.
                deleteNhanvien();
            }
        }
        private void bt_xoanhanvien_Click(object sender, EventArgs e)
        {
            deleteNhanvien();
        }
        /// <summary>
        /// Loads the attendance of the employee selected in GridViewHumanKeeper for one day or a
        /// date range. Both bounds are passed as eight-digit yyyyMMdd strings with no time part. In
        /// single-day mode both bounds are the same day.
        /// </summary>
        private void btDoChamcong_Click(object sender, EventArgs e)
        {

            DateTime timeStart;
            DateTime timeEnd;
            if (raDayOne.Checked)
            {
                timeStart = timeEnd = Convert.ToDateTime(InputDayOnly.Value);
            }
            else
            {
                timeStart = Convert.ToDateTime(InputDayBegin.Value);
                timeEnd = Convert.ToDateTime(InputDayEnd.Value);
            }
            string begin = timeStart.ToString("yyyyMMdd");
            string end = timeEnd.ToString("yyyyMMdd");
            // The dates are computed first, but the query is skipped when no employee row is
            // selected. The employee id is read from the first cell of the selected row.
            if (GridViewHumanKeeper.SelectedRows.Count == 0)
                return;
            string id = GridViewHumanKeeper.SelectedRows[0].Cells[0].Value.ToString();
            gvNhanSu_ChamCong.AutoGenerateColumns = false;
            gvNhanSu_ChamCong.DataSource = UserCarProcess.getWorkAssign(id, begin, end);
        }
        /// <summary>
        /// Binds the function table to the combo boxes on the edit and create panels. Both use the
        /// same DataTable, so with the form's default BindingContext they share one current
        /// position. If getfunctional returns null, both combos are left as they were.
        /// </summary>
        private void LoadFunctionalRelative()
        {

            tbChucVu = FunctionalProcess.getfunctional();
            if (tbChucVu != null)
            {

                i_CSNV_ChucVu.DataSource = tbChucVu;
                i_CSNV_ChucVu.DisplayMember = "Name";
                i_CSNV_ChucVu.ValueMember = "ID";
                i_TNV_ChucVu.DataSource = tbChucVu;
                i_TNV_ChucVu.DisplayMember = "Name";
                i_TNV_ChucVu.ValueMember = "ID";


            }


        }



        private void enableChinhSuaNV()
        {
            g_ChinhSuaNhanVien.Enabled = true;
            // The id field stays disabled even inside the enabled group, because the update and
            // the password lookup in btCSNVCapNhat_Click use it as the key.
            i_CSNV_MaThe.Enabled = false;
        }

        private void disableChinhSuaNV()
        {
            g_ChinhSuaNhanVien.Enabled = false;
        }

        /// <summary>
        /// Copies the selected row's underlying DataRow into the edit fields. The column names
        /// functional, sex, account, id, pass and nameuser must exist in the table returned by
        /// UserCarProcess.getUserCar.
        /// </summary>
        private void BindingCSNV()
        {
            if (GridViewHuman.SelectedRows.Count == 0)
                return;
            DataRow row = (GridViewHuman.SelectedRows[0].DataBoundItem as DataRowView).Row;
            if (row == null) return;
            i_CSNV_ChucVu.Text = row["functional"].ToString();
            i_CSNV_GioiTinh.Text = row["sex"].ToString();
            i_CSNV_HoTen.Text = row["account"].ToString();
            i_CSNV_MaThe.Text = row["id"].ToString();
            i_CSNV_MatKhau.Text = row["pass"].ToString();
            i_CSNV_TaiKhoan.Text = row["nameuser"].ToString();
        }
        /// <summary>
        /// Deletes the employee whose id is in i_CSNV_MaThe, which BindingCSNV filled from the
        /// selected row. The grid row is removed only when the status is thanhcong. The method
        /// returns false only when the user cancels; it returns true even if the delete fails.
        /// </summary>
        private bool  deleteNhanvien()
        {
            if (MessageBox.Show(this, "Bạn có muốn xóa nhân viên này ?", "Cảnh báo", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return false;
            UserCarProcess Updatecarprocesss = new UserCarProcess();
            Updatecarprocesss.UserCar.Id = i_CSNV_MaThe.Text;
            if (Updatecarprocesss.DeleteUserCar() == InsertUserCarStatus.thanhcong)
                if (GridViewHuman.SelectedRows.Count > 0)
                    GridViewHuman.Rows.Remove(GridViewHuman.SelectedRows[0]);

            return true;
        }

        /// <summary>
        /// Only the four text boxes are cleared. The function and gender selections are kept, so
        /// the next entry reuses them.
        /// </summary>
        private void resetTaoNVThem()
        {
            i_TNV_MaThe.Text = "";
            i_TNV_HoTen.Text = "";
            i_TNV_TaiKhoan.Text = "";
            i_TNV_MatKhau.Text = "";
        }

        /// <summary>
        /// All six fields must be non-empty. Nothing is trimmed, so a field holding only spaces
        /// passes.
        /// </summary>
        private bool checkTaoNVThem()
        {
            if (i_TNV_MaThe.Text == "")
                return false;
            if (i_TNV_HoTen.Text == "")
                return false;
            if (i_TNV_TaiKhoan.Text == "")
                return false;
            if (i_TNV_MatKhau.Text == "")
                return false;
            if (i_TNV_ChucVu.Text == "")
                return false;
            if (i_TNV_GioiTinh.Text == "")
                return false;
            return true;
        }
        /// <summary>
        /// Same rule as checkTaoNVThem, applied to the edit panel's fields.
        /// </summary>
        private bool checkCSNVThem()
        {
            if (i_CSNV_MaThe.Text == "")
                return false;
            if (i_CSNV_HoTen.Text == "")
                return false;
            if (i_CSNV_TaiKhoan.Text == "")
                return false;
            if (i_CSNV_MatKhau.Text == "")
                return false;
            if (i_CSNV_ChucVu.Text == "")
                return false;
            if (i_CSNV_GioiTinh.Text == "")
                return false;
            return true;
        }
        /// <summary>
        /// Besides the non-empty checks, the amount must parse as an int: "12.5", "1,000" and
        /// values beyond the int range all fail. The sign and limit fields are not checked.
        /// </summary>
        private bool checkLoaiXeThem()
        {
            if (i_TaoLoaiXe_Ma.Text == "")
                return false;
            if (i_TaoLoaiXe_Ten.Text == "")
                return false;
            if (i_TaoLoaiXe_tien.Text == "")
                return false;

            int i = 0;
            if (!int.TryParse(i_TaoLoaiXe_tien.Text, out i))
                return false;
            return true;
        }
        /// <summary>
        /// Same rule as checkLoaiXeThem, applied to the vehicle-type edit fields.
        /// </summary>
        private bool checkLoaiXeSua()
        {
            if (i_ChinhSuaLoaiXe_Ma.Text == "")
                return false;
            if (i_ChinhSuaLoaiXe_Ten.Text == "")
                return false;
            if (i_ChinhSuaLoaiXe_tien.Text == "")
                return false;

            int i = 0;
            if (!int.TryParse(i_ChinhSuaLoaiXe_tien.Text, out i))
                return false;
            return true;
        }



        /// <summary>
        /// Binds one staff table to both the staff grid and the attendance grid, so rows added to
        /// or removed from it show in both. If the result is null, both grids keep their previous
        /// source.
        /// </summary>
        private void LoadEmployee()
        {

            tbNhanVien = UserCarProcess.getUserCar();
            if (tbNhanVien != null)
            {
                GridViewHuman.AutoGenerateColumns = false;
                GridViewHuman.DataSource = tbNhanVien;
                GridViewHumanKeeper.AutoGenerateColumns = false;
                GridViewHumanKeeper.DataSource = tbNhanVien;

            }



        }

        #endregion
        private void btXuatExcelChamCong_Click(object sender, EventArgs e)
        {
            // The export runs on a separate thread so the form stays responsive while the file is
            // produced.
            Thread t = new Thread(XuatExcelChamCong);
            t.Start();
        }

        /// <summary>
        /// SetVisible(true) is called before the export and SetVisible(false) after it. The hide
        /// call is reached only when Excel_ThongTinDangNhap returns normally.
        /// </summary>
        private void XuatExcelChamCong()
        {
            SetVisible(true);
            ExcelController.Excel_ThongTinDangNhap((DataTable)gvNhanSu_ChamCong.DataSource);
            SetVisible(false);
        }

        private void tabChangePassword_Click(object sender, EventArgs e)
        {
            // Fills the user name box from the logged-in nhanvien each time the tab is clicked.
            txtUser.Text = nhanvien.Account;
        }
        /// <summary>
        /// Returns false on an empty old password, after showing a Msgbox and focusing the field so
        /// the user can type it.
        /// </summary>
        private bool CheckOldPass()
        {
            if (txtOldPass.Text == "" || txtOldPass.Text == null)
            {
                new Msgbox("Hãy nhật mật khẩu cũ!").Show(this);
                txtOldPass.Focus();
                return false;
            }
            return true;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            if (CheckOldPass() == true)
            {
                // updateAdminPass is evaluated first, so it runs even when isXacNhanPassWord is
                // true. The success message appears only when it returns true and the flag is
                // false. Every other outcome shows the old-password message, clears that field and
                // resets the flag. The new password is not checked here.
                if (UserCarProcess.updateAdminPass(txtUser.Text, txtNewPass.Text, txtOldPass.Text) == true && isXacNhanPassWord == false)
                {
                    isXacNhanPassWord = false;

                    MessageBox.Show("Đổi mật khẩu thành công");
                }
                else
                {

                    MessageBox.Show("Mật khẩu cũ không đúng");
                    txtOldPass.Text = "";
                    isXacNhanPassWord = false;
                    txtOldPass.Focus();
                }

            }
        }

        private void gridLoaiXe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                deleteLoaiXe();
            }
        }

        /// <summary>
        /// Same flow as deleteNhanvien for vehicle types. It deletes by the id in
        /// i_ChinhSuaLoaiXe_Ma, removes the grid row only on thanhcong, and returns false only on
        /// cancel.
        /// </summary>
        private bool deleteLoaiXe()
        {
            if (MessageBox.Show(this, "Bạn có muốn xóa loại xe này ?", "Cảnh báo", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return false;
            PartProcess Updatecarprocesss = new PartProcess();
            Updatecarprocesss.part.Id = i_ChinhSuaLoaiXe_Ma.Text;
            if (Updatecarprocesss.DeletePart() == PartStatus.thanhcong)
                if (gridLoaiXe.SelectedRows.Count > 0)
                    gridLoaiXe.Rows.Remove(gridLoaiXe.SelectedRows[0]);

            return true;
        }

        private void gridLoaiXe_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                GridViewLoaiXeMenuStrip.Show(gridLoaiXe, e.X, e.Y);
        }

        private void gridLoaiXe_SelectionChanged(object sender, EventArgs e)
        {
            // Each selection change refreshes the vehicle-type edit fields through BindingLoaiXe.
            BindingLoaiXe();
        }

        /// <summary>
        /// Copies the selected vehicle-type row into the edit fields. The table from
        /// PartProcess.getPart must contain the columns id, name, sign, amount and limit.
        /// </summary>
        private void BindingLoaiXe()
        {
            if (gridLoaiXe.SelectedRows.Count == 0)
                return;
            DataRow row = (gridLoaiXe.SelectedRows[0].DataBoundItem as DataRowView).Row;
            if (row == null) return;
            i_ChinhSuaLoaiXe_Ma.Text = row["id"].ToString();
            i_ChinhSuaLoaiXe_Ten.Text = row["name"].ToString();
            i_ChinhSuaLoaiXe_Kyhieu.Text = row["sign"].ToString();
            i_ChinhSuaLoaiXe_tien.Text = row["amount"].ToString();
            i_ChinhSuaLoaiXe_Limit.Text = row["limit"].ToString();
        }

        /// <summary>
        /// Opening this tab resets the vehicle-type editor to view mode, the same state that
        /// bChinhLoaiXe_Huy_Click restores.
        /// </summary>
        private void tabItem1_Click(object sender, EventArgs e)
        {
            g_QLLX_TimKiem.Enabled = false;
            gridLoaiXe.Enabled = true;
            bChinhLoaiXe_Them.Text = "CHỈNH SỬA";
        }

        /// <summary>
        /// Same label-as-mode toggle as the staff editor, using "CHỈNH SỬA" and "GHI NHẬN". Unlike
        /// the staff editor, the no-selection and validation checks return before the mode is
        /// reset, so on failure the form stays in edit mode.
        /// </summary>
        private void bChinhLoaiXe_Them_Click(object sender, EventArgs e)
        {
            if (bChinhLoaiXe_Them.Text == "CHỈNH SỬA")
            {
                gridLoaiXe.Enabled = false;
                g_QLLX_TimKiem.Enabled = true;
                bChinhLoaiXe_Them.Text = "GHI NHẬN";
            }
            else
            {
                if (gridLoaiXe.SelectedRows.Count == 0)
                    return;
                if (!checkLoaiXeSua())
                {
                    MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                    return;
                }
                PartProcess Updatecarprocesss = new PartProcess();
                gridLoaiXe.Enabled = true;
                g_QLLX_TimKiem.Enabled = false;
                bChinhLoaiXe_Them.Text = "CHỈNH SỬA";
                Updatecarprocesss.part.Id = i_ChinhSuaLoaiXe_Ma.Text;
                Updatecarprocesss.part.Amount = i_ChinhSuaLoaiXe_tien.Text;
                Updatecarprocesss.part.Name = i_ChinhSuaLoaiXe_Ten.Text;
                Updatecarprocesss.part.Sign = i_ChinhSuaLoaiXe_Kyhieu.Text;
                Updatecarprocesss.part.Limit = i_ChinhSuaLoaiXe_Limit.Text;
                // Each failure status shows its message and returns before the grid is touched.
                // The selected row is only updated after a status other than the three listed.
                PartStatus infoStatus = Updatecarprocesss.UpdatePart();
                if (infoStatus == PartStatus.trungten)
                {
                    MessageBox.Show(this, "Trùng tên tài khoản");
                    return;
                }
                else if (infoStatus == PartStatus.trungkyhieu)
                {
                    MessageBox.Show(this, "Trùng ký hiệu");
                    return;
                }
                else if (infoStatus == PartStatus.thatbai)
                {
                    MessageBox.Show(this, "Thất bại");
                    return;
                }

                // Cells are written by index in the order id, name, amount, sign, limit. This is a
                // different order from the one BindingLoaiXe reads in, so it relies on the grid's
                // column layout.
                DataGridViewRow row = gridLoaiXe.SelectedRows[0];
                row.Cells[0].Value = i_ChinhSuaLoaiXe_Ma.Text;
                row.Cells[1].Value = i_ChinhSuaLoaiXe_Ten.Text;
                row.Cells[2].Value = i_ChinhSuaLoaiXe_tien.Text;
                row.Cells[3].Value = i_ChinhSuaLoaiXe_Kyhieu.Text;
                row.Cells[4].Value = i_ChinhSuaLoaiXe_Limit.Text;
            }

        }

        private void bChinhLoaiXe_Huy_Click(object sender, EventArgs e)
        {
            // Cancel leaves the edited field text in place; the next selection change rebinds it.
            g_QLLX_TimKiem.Enabled = false;
            gridLoaiXe.Enabled = true;
            bChinhLoaiXe_Them.Text = "CHỈNH SỬA";
        }

        /// <summary>
        /// Creates a vehicle type. Only the sign is trimmed before insert; the id, name, amount and
        /// limit are stored as typed. The amount has already been checked to parse as an int.
        /// </summary>
        private void btThemLoaiXe_Click(object sender, EventArgs e)
        {
            if (!checkLoaiXeThem())
            {
                MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                return;
            }
            PartProcess UpdatePartProcess = new PartProcess();
            UpdatePartProcess.part.Id = i_TaoLoaiXe_Ma.Text;
            UpdatePartProcess.part.Name = i_TaoLoaiXe_Ten.Text;
            UpdatePartProcess.part.Sign = i_TaoLoaiXe_Kyhieu.Text.Trim();
            UpdatePartProcess.part.Amount = i_TaoLoaiXe_tien.Text;
            UpdatePartProcess.part.Limit = i_TaoLoaiXe_Limit.Text;
            PartStatus insertPartStatus;
            insertPartStatus = UpdatePartProcess.InsertPart();

            if (insertPartStatus == PartStatus.trungten)
            {
                MessageBox.Show(this, "Trùng tên");
                return;
            }
            else if (insertPartStatus == PartStatus.trungmathe)
            {
                MessageBox.Show(this, "Trùng mã thẻ");
                return;
            }
            else if (insertPartStatus == PartStatus.trungkyhieu)
            {
                MessageBox.Show(this, "Trùng ký hiệu");
                return;
            }
            else if (insertPartStatus == PartStatus.thatbai)
            {
                MessageBox.Show(this, "Thất bại");
                return;
            }
            // After a successful insert, the id box is filled with PartProcess.getMaxPart(), the
            // sign and name are cleared, and the amount is reset to "0" so the next entry starts
            // as a valid number. The limit box keeps its value.
            i_TaoLoaiXe_Ma.Text = PartProcess.getMaxPart().ToString();
            i_TaoLoaiXe_Kyhieu.Text = "";
            i_TaoLoaiXe_Ten.Text = "";
            i_TaoLoaiXe_tien.Text = "0";
            // The stored row is imported into the grid's table. When that table is tbLoaiXe from
            // buttonX1_Click, both vehicle-type combo boxes list the new entry as well.
            DataTable dt = (DataTable)gridLoaiXe.DataSource;
            dt.ImportRow(PartProcess.getPart(UpdatePartProcess.part.Id));
            gridLoaiXe.AutoGenerateColumns = false;
            gridLoaiXe.DataSource = dt;
        }

        private void buttonX27_Click(object sender, EventArgs e)
        {
            // Clears only the sign and name. The id, amount and limit boxes keep their values.
            i_TaoLoaiXe_Kyhieu.Text = "";
            i_TaoLoaiXe_Ten.Text = "";
        }

        private void btnXoaLoaiXe_Click(object sender, EventArgs e)
        {
            deleteLoaiXe();
        }

        private void tabTaoThe_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Inserts a smart card as soon as the id text is exactly 8 or 24 characters long. Any
        /// other length does nothing, so the handler runs on every edit but only acts at those two
        /// lengths.
        /// </summary>
        private void txtTheChip_MaThe_TextChanged(object sender, EventArgs e)
        {
            if (txtTheChip_MaThe.Text.Length == 8 || txtTheChip_MaThe.Text.Length == 24)
            {
                try
                {
                    SmartCardProcess UpdateSmartCardProcess = new SmartCardProcess();
                    UpdateSmartCardProcess.smartCard.Id = txtTheChip_MaThe.Text;
                    // int.Parse throws on a non-numeric sequence number, and the type line throws
                    // when no vehicle type is selected. Both cases end in the catch block's
                    // message, and no card is inserted.
                    UpdateSmartCardProcess.smartCard.Identify = int.Parse(tbTaoTheChip_STT.Text);
                    UpdateSmartCardProcess.smartCard.Type = int.Parse(cbLoaiXeThem.SelectedValue.ToString());
                    UpdateSmartCardProcess.smartCard.Using = cbTaoTheChipUsing.Checked;
                    SmartCardStatus statusSmartCardProcess;
                    statusSmartCardProcess = UpdateSmartCardProcess.InsertSmartCard();
                    if (statusSmartCardProcess == SmartCardStatus.trungmathe)
                        lbdatontaithe.Text = "(*) đã tồn tại";
                    else if (statusSmartCardProcess == SmartCardStatus.trungstt)
                        lbdatontaithe.Text = "(*) stt đã tồn tại";
                    else if (statusSmartCardProcess == SmartCardStatus.thanhcong)
                    {
                        lbdatontaithe.Text = "";
                        // On success the sequence number moves up by one (for example "41" becomes
                        // "42"). Clearing the id box raises TextChanged again, but an empty text
                        // matches neither length, so the handler does not run recursively.
                        tbTaoTheChip_STT.Text = (int.Parse(tbTaoTheChip_STT.Text) + 1).ToString();
                        txtTheChip_MaThe.Text = "";


                        // The new card is re-read and appended to tbDSThe if found. The totals
                        // table is always reloaded in full, because its contents depend on every
                        // card.
                        DataRow dataRow = SmartCardProcess.getSmartCardRow(UpdateSmartCardProcess.smartCard.Id);
                        if (dataRow != null)
                            tbDSThe.ImportRow(dataRow);

                        btImportDSXe.AutoGenerateColumns = false;
                        btImportDSXe.DataSource = tbDSThe;
                        tbDSTongThe = SmartCardProcess.getTotalSmartCard();
                        gridViewDSTongThe.AutoGenerateColumns = false;
                        gridViewDSTongThe.DataSource = tbDSTongThe;
                        // Writes an audit entry with the operation, machine name, current user,
                        // time and a multi-line summary of the new card's sequence number, id,
                        // type and in-use flag.
                        C.Controller.Log Taothe = new C.Controller.Log();
                        Taothe.loaiThaoTac = "Tạo mới thẻ ";
                        Taothe.may = System.Environment.MachineName;
                        Taothe.nguoiXuLy = nhanvien.NameUser;
                        Taothe.ngayXuLy = DateTime.Now;
                        Taothe.thongTin = "Tạo mới thẻ";
                        Taothe.thongTin += "\n   -STT : " + UpdateSmartCardProcess.smartCard.Identify;
                        Taothe.thongTin += "\n   -Mã thẻ : " + UpdateSmartCardProcess.smartCard.Id;
                        Taothe.thongTin += "\n   -Loại thẻ : " + cbLoaiXeThem.Text;
                        Taothe.thongTin += "\n   -Sủ dụng : " + UpdateSmartCardProcess.smartCard.Using;
                        C.Controller.LogProcess.insertLog(Taothe);
                    }
                    else
                        lbdatontaithe.Text = "Lỗi xử lý";
                }
                catch
                {
                    MessageBox.Show(this, "Vui lòng kiểm tra thông tin");
                }
            }
        }
        /// <summary>
        /// Loads or reloads the vehicle types and both card lists. The same tbLoaiXe feeds
        /// gridLoaiXe and both combo boxes, so with the default BindingContext moving the grid
        /// selection also moves the combo selections. The combos use "id" as the value, which the
        /// card handler parses as an int.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            tbLoaiXe = PartProcess.getPart();
            gridLoaiXe.AutoGenerateColumns = false;
            gridLoaiXe.DataSource = tbLoaiXe;
        
            cbLoaiXeThem.DataSource = tbLoaiXe;
            cbLoaiXeThem.ValueMember = "id";
            cbLoaiXeThem.DisplayMember = "name";
            cbLoaiXeTim.DataSource = tbLoaiXe;
            cbLoaiXeTim.ValueMember = "id";
            cbLoaiXeTim.DisplayMember = "name";

            // Clearing the card id box raises TextChanged with length 0, which matches neither
            // trigger length, so no card is inserted.
            txtTheChip_MaThe.Text = "";

            // tbDSThe and tbDSTongThe are replaced with fresh tables here.
            // txtTheChip_MaThe_TextChanged later imports into tbDSThe and reassigns tbDSTongThe,
            // so this load should run before cards are created.
            tbDSThe = SmartCardProcess.getSmartCard();
            btImportDSXe.AutoGenerateColumns = false;
            btImportDSXe.DataSource = tbDSThe;

            tbDSTongThe = SmartCardProcess.getTotalSmartCard();

            gridViewDSTongThe.AutoGenerateColumns = false;
            gridViewDSTongThe.DataSource = tbDSTongThe;
        }
    }
}
