/*
 * Handles the monthly-ticket screens of the main form: creating, searching, deleting and charging
 * tickets, extending checked tickets by dates or by a month count, reassigning lost cards,
 * browsing the ticket log with its picture, listing and adjusting car exit costs, and loading and
 * saving the basic card settings. Each handler reads its inputs from form controls and calls the
 * process classes (TicketMonthProcess, TicketLogProcess, CarProcess, SetCardProcess,
 * FunctionalProcess). Grids are then patched in place rather than reloaded. tblDSVeThang is the
 * shared table behind gridViewQLTT, and add, delete, pay and search all edit it or its
 * DefaultView. Pictures go through SaveDb under a folder key and a name, and the ThemHinh flag
 * decides whether a picture is written on add or save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {
        #region ===========2021============


        /*-----------------------------------------------------
        -----------------VÉ THÁNG-------------------------------
        ------------------------------------------------------*/
        private void btnVeThangThem_Click(object sender, EventArgs e)
        {
            // checkThemVeThang gates the whole add; when it returns false nothing is read from the
            // form and nothing is written.
            if (!checkThemVeThang())
            {
                MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                return;
            }
            // A new process object is made on each click; its ticketMonth fields are filled from
            // the create-ticket controls and then used by checkMaVeThang and insertVeThang.
            TicketMonthProcess ticketMonthPro = new TicketMonthProcess();
            ticketMonthPro.ticketMonth.Stt = tbTVT_STT.Text;
            ticketMonthPro.ticketMonth.Id = tbTVT_MT.Text;
            ticketMonthPro.ticketMonth.Digit = tbTVT_BS.Text;
            ticketMonthPro.ticketMonth.TenKH = tbTVT_TKH.Text;
            ticketMonthPro.ticketMonth.CMND = tbTVT_CMND.Text;
            ticketMonthPro.ticketMonth.Company = tbTVT_Congty.Text;
            ticketMonthPro.ticketMonth.Email = tbTVT_Email.Text;
            ticketMonthPro.ticketMonth.Address = tbTVT_DC.Text;
            ticketMonthPro.ticketMonth.CarKind = tbTVT_NH.Text;
            ticketMonthPro.ticketMonth.Amount = tbTVT_PDX.Text;
            // SelectedValue is dereferenced directly, so this throws when the vehicle-type combo
            // has no selected value.
            ticketMonthPro.ticketMonth.IdPart = tbTVT_LX.SelectedValue.ToString();
            ticketMonthPro.ticketMonth.DateStart = tbTVT_NDK.Value;
            ticketMonthPro.ticketMonth.DateEnd = tbTVT_NHH.Value;
            // The picture name is the card id, so a stored picture and its ticket share the same
            // key; the ThemHinh branch below assigns the same value again.
            ticketMonthPro.ticketMonth.Images = ticketMonthPro.ticketMonth.Id;
            // Start must be strictly earlier than end; equal values are rejected as well, and
            // nothing has been saved yet at this point.
            if (ticketMonthPro.ticketMonth.DateStart >= ticketMonthPro.ticketMonth.DateEnd)
            {
                MessageBox.Show(this, "Thời gian BD lớn hơn thời gian KT");
                return;
            }
            ticketMonthPro.ticketMonth.Note = tbTVT_GC.Text;
            // Account takes the logged-in employee's user name.
            ticketMonthPro.ticketMonth.Account = nhanvien.NameUser;
            // A true result lets the add continue; false sends control to the message in the else
            // branch, so a second ticket with the same card id is refused.
            if (ticketMonthPro.checkMaVeThang() == true)
            {
                if (ThemHinh)
                {
                    ticketMonthPro.ticketMonth.Images = ticketMonthPro.ticketMonth.Id;

                    // The bitmap is cloned so SaveDb works on a copy while the picture box keeps
                    // its own image; this save runs before insertVeThang, so the picture is
                    // written whatever the insert returns.
                    if (ptTVT_HinhAnh.Image != null)
                    {
                        Bitmap bbmp = (Bitmap)ptTVT_HinhAnh.Image.Clone();
                        SaveDb.SaveTicketImages("HinhVeThang", ticketMonthPro.ticketMonth.Images, bbmp);
                    }
                }

                // insertVeThang returns the new row or null; ImportRow copies the row into
                // tblDSVeThang so the grid shows it without a reload.
                DataRow dtr = ticketMonthPro.insertVeThang();
                if (dtr != null)
                {
                    tblDSVeThang.ImportRow(dtr);
                    gridViewQLTT.AutoGenerateColumns = false;
                    // resetVeThang clears the customer and card fields but leaves amount, note,
                    // vehicle type and dates as they were, so those carry over to the next ticket.
                    resetVeThang();
                    gridViewQLTT.DataSource = tblDSVeThang;
                    // Scrolls to the last row, where the imported row appears; skipped when the
                    // grid has one row or none.
                    if (gridViewQLTT.Rows.Count > 1)
                        gridViewQLTT.FirstDisplayedScrollingRowIndex = gridViewQLTT.RowCount - 1;

                    // When getCarTicketmonth returns a table for this card id, updateTicketMonth
                    // is called with the id, the new ticket's plate and the id again.
                    DataTable dt = CarProcess.getCarTicketmonth(ticketMonthPro.ticketMonth.Id);
                    if (dt != null)
                    {
                        CarProcess.updateTicketMonth(ticketMonthPro.ticketMonth.Id, ticketMonthPro.ticketMonth.Digit, ticketMonthPro.ticketMonth.Id);
                    }
                }
                else
                    MessageBox.Show(this, "Thêm thất bại");


            }
            else
                MessageBox.Show(this, "Mã thẻ tháng đã tồn tại");

        }

        /// <summary>
        /// Clears number, card id, plate, name, address, make, ID number, company, email and the
        /// picture, then calls updateInfo; used by the add, cancel and tab-click handlers.
        /// </summary>
        private void resetVeThang()
        {
            tbTVT_STT.Text = "";
            tbTVT_MT.Text = "";
            tbTVT_BS.Text = "";
            tbTVT_TKH.Text = "";
            tbTVT_DC.Text = "";
            tbTVT_NH.Text = "";
            tbTVT_CMND.Text = "";
            tbTVT_Congty.Text = "";
            tbTVT_Email.Text = "";
            ptTVT_HinhAnh.Image = null;
            updateInfo();
        }

        private void tabTaoVeThang_Click(object sender, EventArgs e)
        {
            resetVeThang();
            // Default validity is one month; AddMonths clamps to the last day, so a start on the
            // 31st of a 30-day-following month ends on the 30th.
            tbTVT_NDK.Value = DateTime.Now;
            tbTVT_NHH.Value = DateTime.Now.AddMonths(1);
        }

        private void btnVeThangHuy_Click(object sender, EventArgs e)
        {
            resetVeThang();
        }

        private void tbCSVT_TIM_TextChanged(object sender, EventArgs e)
        {
            // An empty search box removes the filter so every row shows again.
            if (tbCSVT_TIM.Text == "")
            {
                tblDSVeThang.DefaultView.RowFilter = "";
                return;
            }

            // A filter expression that the DataView rejects throws here; the empty catch swallows
            // it and the grid is not rebound.
            try
            {
                int temInt = 0;
                // Single quotes are doubled for the exact comparisons, while the LIKE terms come
                // from EscapeLikeValue applied to the raw text.
                string tim = tbCSVT_TIM.Text.Replace("'", "''");
                string timLike = EscapeLikeValue(tbCSVT_TIM.Text);
                // Numeric input also matches the stt column exactly; e.g. typing 12 matches id 12,
                // stt 12, or any company, address, name, plate or note containing 12, while typing
                // AB skips the stt test.
                if (!int.TryParse(tbCSVT_TIM.Text, out temInt))
                    tblDSVeThang.DefaultView.RowFilter = "id= '" + tim + "'  or company like '%" + timLike + "%'  or address like '%" + timLike + "%' or tenkh like '%" + timLike + "%'  or digit like '%" + timLike + "%'  or note like '%" + timLike + "%'";
                else
                    tblDSVeThang.DefaultView.RowFilter = "id= '" + tim + "'   or company like '%" + timLike + "%'  or stt='" + tim + "' or address like '%" + timLike + "%' or tenkh like '%" + timLike + "%'   or digit like '%" + timLike + "%'  or note like '%" + timLike + "%'";
                gridViewQLTT.AutoGenerateColumns = false;
                // A DataTable bound to a grid is shown through its DefaultView, so the new
                // RowFilter takes effect after this rebinding.
                gridViewQLTT.DataSource = tblDSVeThang.DefaultView.Table;


            }
            catch { }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Context-menu entry for deleting the selected monthly ticket.
            deleteVeThang();
        }
        private void deleteVeThang()
        {
            // Only the first selected row is deleted, even when several are selected, and only
            // after the user answers Yes.
            if (gridViewQLTT.SelectedRows.Count > 0)
                if (MessageBox.Show(this, "Bạn có muốn xóa ?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DataGridViewRow dtgRowSelect = gridViewQLTT.SelectedRows[0];
                    if (dtgRowSelect != null)
                    {
                        // The grid row is mapped back to its DataRow in tblDSVeThang through the
                        // bound DataRowView.
                        DataRow drSelect = (dtgRowSelect.DataBoundItem as DataRowView).Row;
                        // deleteTicketList2 gets the card id, the rowid and the user; the local
                        // row is removed only when it returns true, so the grid follows that
                        // result.
                        if (TicketMonthProcess.deleteTicketList2(drSelect["id"].ToString(), drSelect["rowid"].ToString(), nhanvien.NameUser))
                        {


                            tblDSVeThang.Rows.Remove(drSelect);
                            gridViewQLTT.AutoGenerateColumns = false;
                            gridViewQLTT.DataSource = tblDSVeThang.DefaultView.Table;
                        }


                    }


                }
        }

        private void thanhToanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a selected row the handler does nothing.
                if (gridViewQLTT.SelectedRows.Count == 0)
                    return;
                DataGridViewRow dtgRowSelect = gridViewQLTT.SelectedRows[0];
                if (dtgRowSelect != null)
                {
                    if (MessageBox.Show(this, "Bạn có muốn thanh toán ?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                    DataRow drSelect = (dtgRowSelect.DataBoundItem as DataRowView).Row;
                    int tm = 0;
                    string chargesAmount = "0";
                    // The charge comes from the paid box when it holds a nonzero integer,
                    // otherwise from the row's amount; e.g. a box of 0 or abc with amount 500000
                    // charges 500000, while a box of 300000 charges 300000.
                    if (tbCSVTDaThu.Text == "0" || !int.TryParse(tbCSVTDaThu.Text, out tm))
                        chargesAmount = drSelect["amount"].ToString();
                    else
                        chargesAmount = tbCSVTDaThu.Text;
                    int chargesbefore = 0;
                    // A chargesAmount already on the row is treated as an earlier payment; text
                    // that does not parse counts as 0.
                    int.TryParse(drSelect["chargesAmount"].ToString(), out chargesbefore);
                    // A positive earlier payment asks a second time before charging again.
                    if (chargesbefore > 0)
                        if (MessageBox.Show(this, "Vé đã thanh toán, bạn có muốn tiếp tục ?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.No)
                            return;
                    // updateAmount receives the rowid, the charge as text and the user; the row
                    // and box change only when it returns true.
                    if (TicketMonthProcess.updateAmount(drSelect["rowid"].ToString(), chargesAmount.ToString(), nhanvien.NameUser))
                    {

                        // Charges accumulate on the row: an earlier 200000 plus a charge of 300000
                        // stores 500000.
                        drSelect["ChargesAmount"] = int.Parse(chargesAmount.ToString()) + chargesbefore;
                        gridViewQLTT.AutoGenerateColumns = false;
                        // The paid box is set to the value just charged, so it shows the amount
                        // taken.
                        tbCSVTDaThu.Text = chargesAmount.ToString();
                        gridViewQLTT.DataSource = tblDSVeThang.DefaultView.Table;
                    }

                }
            }
            catch { }
        }

        private void huyThanhToanToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /*-----------------------------------------------------
        -----------------COi THẻ tháng-------------------------------
        ------------------------------------------------------*/

        private void tabTraCuuVeThang_Click(object sender, EventArgs e)
        {
            // Sets the extension range used by btGiaHanTheoNgay to run from now to one month
            // ahead.
            comNgayBDDT.Value = DateTime.Now;
            comNgayHetHanDT.Value = DateTime.Now.AddMonths(1);
        }

        private void gridViewDT_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The whole row, not just the status cell, is painted red when the status text matches
            // the expired value and blue otherwise; a null status leaves the row color unchanged.
            if (gridViewDT.Columns[e.ColumnIndex].Name == "gridViewDTStatus" && e.Value != null)
            {
                if (e.Value.ToString() == "Hết hạn")
                    gridViewDT.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
                else
                    gridViewDT.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
            }
            // Both date columns are shortened by ShortFormDateFormat.
            if (gridViewDT.Columns[e.ColumnIndex].Name == "gridDTDateStart" || gridViewDT.Columns[e.ColumnIndex].Name == "gridDTDateEnd")
            {
                ShortFormDateFormat(e);
            }
        }
        /// <summary>
        /// Parses the cell text as a date in the current culture and shows it as
        /// day/month/two-digit year, e.g. the 5th of March shows as 05/03/ and the year's last two
        /// digits; text that does not parse keeps its value, with FormattingApplied set to false.
        /// </summary>
        static void ShortFormDateFormat(DataGridViewCellFormattingEventArgs formatting)
        {
            if (formatting.Value != null)
            {
                try
                {
                    DateTime date = DateTime.Parse(formatting.Value.ToString());
                    string shortDate = date.ToString("dd/MM/yy");
                    formatting.Value = shortDate;
                    formatting.FormattingApplied = true;
                }
                catch (FormatException)
                {
                    formatting.FormattingApplied = false;
                }
            }
        }

        private void btTimHH_Click(object sender, EventArgs e)
        {

            // Empty or non-numeric input leaves day at -1, and getticketHH receives that value
            // together with the card-id text.
            int day = -1;
            /*nhập số ngày hết hạn nếu k nhập thì k check*/
            if (!int.TryParse(textBoxHH.Text, out day))
                day = -1;
            string str = txtMaTheDT.Text;
            gridViewDT.AutoGenerateColumns = false;
            // The result is kept in tblDSGiahan_Hethan and shown through SetgridViewDT; both
            // extension handlers call this method again afterwards to show the new dates.
            tblDSGiahan_Hethan = TicketMonthProcess.getticketHH(str, day);
            SetgridViewDT(tblDSGiahan_Hethan);


        }


        private void gridViewDT_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the check box in column 0 of each selected row: null or False becomes
            // true and anything else becomes false, so a mixed selection flips each row on its
            // own.
            if (e.KeyData == Keys.Space)
            {
                if (gridViewDT.SelectedRows.Count > 0)
                {
                    DataGridViewSelectedRowCollection rows = gridViewDT.SelectedRows;
                    foreach (DataGridViewRow row in rows)
                    {
                        if (row.Cells[0].Value == null || row.Cells[0].Value.ToString() == "False")
                            row.Cells[0].Value = true;
                        else
                            row.Cells[0].Value = false;
                    }
                }
            }
        }
        private void btGiaHanTheoNgay(object sender, EventArgs e)
        {
            // The count is only for the confirmation text; the cast requires column 0 to be a
            // check-box column.
            int sl = 0;
            foreach (DataGridViewRow row2 in gridViewDT.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)row2.Cells[0];
                if (Convert.ToBoolean(chk.Value))
                {
                    sl++;
                }
            }
            // The count loop runs before this guard, but it counts nothing on an empty grid.
            if (gridViewDT.DataSource == null || gridViewDT.Rows.Count == 0)
                return;
            if (MessageBox.Show("Gia hạn " + sl.ToString() + " dòng đã chọn", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // Gathers the rowid of each checked row; a null cell or one reading false, in any
            // letter case, is skipped.
            List<string> list = new List<string>();
            foreach (DataGridViewRow row in gridViewDT.Rows)
            {
                if (row.Cells[0].Value == null || row.Cells[0].Value.ToString().ToLower() == "false")
                    continue;
                DataRow dr = (row.DataBoundItem as DataRowView).Row;
                string rowId = dr["rowid"].ToString();
                list.Add(rowId);
            }
            // All collected rows get the chosen start and end dates, then the expiry search reruns
            // with the filters still in its boxes.
            TicketMonthProcess.giahanVe(list, comNgayBDDT.Value, comNgayHetHanDT.Value, nhanvien.NameUser);
            btTimHH_Click(sender, e);
        }

        /// <summary>
        /// Works the same way as btGiaHanTheoNgay but extends by the month count in tbAddMonth,
        /// passed as raw text to the giahanVe overload that takes a string.
        /// </summary>
        private void btGiaHanDonThang_Click(object sender, EventArgs e)
        {
            int sl = 0;
            foreach (DataGridViewRow row2 in gridViewDT.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)row2.Cells[0];
                if (Convert.ToBoolean(chk.Value))
                {
                    sl++;
                }
            }
            if (gridViewDT.DataSource == null || gridViewDT.Rows.Count == 0)
                return;
            if (MessageBox.Show("Gia hạn " + sl.ToString() + " dòng đã chọn", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            List<string> list = new List<string>();
            foreach (DataGridViewRow row in gridViewDT.Rows)
            {
                if (row.Cells[0].Value == null || row.Cells[0].Value.ToString().ToLower() == "false")
                    continue;
                DataRow dr = (row.DataBoundItem as DataRowView).Row;
                string rowId = dr["rowid"].ToString();
                list.Add(rowId);
            }
            TicketMonthProcess.giahanVe(list, tbAddMonth.Text, nhanvien.NameUser);
            btTimHH_Click(sender, e);
        }

        /// <summary>
        /// Reassigns a lost card on the selected row of gridViewMatThe, and only after a Yes.
        /// </summary>
        private void btCapNhatVT_Click(object sender, EventArgs e)
        {
            if (gridViewMatThe.SelectedRows.Count > 0)
            {

                DataGridViewRow dtgRowSelect = gridViewMatThe.SelectedRows[0];
                DataRow drSelect = (dtgRowSelect.DataBoundItem as DataRowView).Row;
                if (MessageBox.Show(this, "Bạn có muốn thiết lập lại vé tháng này ?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                // updateLostTicket gets the rowid, the new number, the old card id, the new card
                // id and the user; a false result is reported as the new card already being used
                // for another vehicle.
                if (TicketMonthProcess.updateLostTicket(drSelect["rowid"].ToString(), tbSTTVT.Text, drSelect["id"].ToString(), tbMTVT.Text, nhanvien.NameUser))
                {

                    // On success the row is edited in place: new number and card id in STTMT and
                    // IDMT, and Status set to 1.
                    DataGridViewRow dtgRowSelect2 = gridViewMatThe.SelectedRows[0];
                    dtgRowSelect2.Cells["STTMT"].Value = tbSTTVT.Text;
                    dtgRowSelect2.Cells["IDMT"].Value = tbMTVT.Text;
                    dtgRowSelect.Cells["Status"].Value = 1;
                }
                else
                    MessageBox.Show("Thẻ đã được dùng cho xe khác.\nVui lòng chọn thẻ khác");
            }
        }
        /*-------Quan lý vé tháng---------*/
        private void tabtaoVT_Click(object sender, EventArgs e)
        {
            // Opening the management tab reloads its data through loadriQuanlyVeThang.
            loadriQuanlyVeThang(sender, e);
        }

        private void tabNhatKyVeThang_Click(object sender, EventArgs e)
        {
            // The log search defaults to the last month, and both filter combos are filled from
            // TicketLogProcess and show the ProcessType and IDPart columns.
            NK_NgayBD.Value = DateTime.Now.AddMonths(-1);
            NK_NgayKT.Value = DateTime.Now;
            cb_LoaiThaoTac.DataSource = TicketLogProcess.getLoaiXuLy();
            cb_LoaiThaoTac.DisplayMember = "ProcessType";
            cb_loaiXe.DataSource = TicketLogProcess.getLoaiXe();
            cb_loaiXe.DisplayMember = "IDPart";

        }

        private void btXemNhatKy_Click(object sender, EventArgs e)
        {
            gvHeThong_XemThongTin.AutoGenerateColumns = false;
            // The same filters are counted before loading; 10000 or more matching rows brings up a
            // warning with OK and Cancel before the grid is filled.
            if (TicketLogProcess.countgetNhatKy(txtTimKiemNK.Text, cb_LoaiThaoTac.Text, cb_loaiXe.Text, NK_NgayBD.Value, NK_NgayKT.Value) >= 10000)
            {
                if (MessageBox.Show(this, "Lượt truy vấn quá lớn, bạn có thể thêm tùy chọn để tìm hoặc giảm khoảng thời gian !", "Cảnh báo", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    gvHeThong_XemThongTin.DataSource = TicketLogProcess.getNhatKy(txtTimKiemNK.Text, cb_LoaiThaoTac.Text, cb_loaiXe.Text, NK_NgayBD.Value, NK_NgayKT.Value);
            }
            else
                gvHeThong_XemThongTin.DataSource = TicketLogProcess.getNhatKy(txtTimKiemNK.Text, cb_LoaiThaoTac.Text, cb_loaiXe.Text, NK_NgayBD.Value, NK_NgayKT.Value);


        }

        private void btXemNhatKyAll_Click(object sender, EventArgs e)
        {
            gvHeThong_XemThongTin.AutoGenerateColumns = false;
            // Works like btXemNhatKy but counts and loads without the date range.
            if (TicketLogProcess.countGetNhatKyAll(txtTimKiemNK.Text, cb_LoaiThaoTac.Text, cb_loaiXe.Text) >= 10000)
            {
                if (MessageBox.Show(this, "Lượt truy vấn quá lớn, bạn có thể thêm tùy chọn để tìm hoặc giảm khoảng thời gian !", "Cảnh báo", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    gvHeThong_XemThongTin.DataSource = TicketLogProcess.getNhatKyAll(txtTimKiemNK.Text, cb_LoaiThaoTac.Text, cb_loaiXe.Text);
            }
            else
                gvHeThong_XemThongTin.DataSource = TicketLogProcess.getNhatKyAll(txtTimKiemNK.Text, cb_LoaiThaoTac.Text, cb_loaiXe.Text);
        }

        private void gvHeThong_XemThongTin_SelectionChanged(object sender, EventArgs e)
        {

            // The first selected log row is copied into the detail boxes; every listed column is
            // read by name, so the log table must contain each one.
            if (gvHeThong_XemThongTin.SelectedRows.Count > 0)
            {
                DataRow drSelect = (gvHeThong_XemThongTin.SelectedRows[0].DataBoundItem as DataRowView).Row;
                txtLoaiXL.Text = drSelect["processtype"].ToString();
                txtNgayXL.Text = drSelect["dateprocess"].ToString();
                txtNguoiXuLy.Text = drSelect["account"].ToString();
                txtMTNK.Text = drSelect["id"].ToString();
                txtBSNK.Text = drSelect["digit"].ToString();
                txtTenNK.Text = drSelect["tenkh"].ToString();
                txtCmndNK.Text = drSelect["CMND"].ToString();
                txtEmailNK.Text = drSelect["email"].ToString();
                txtCanHoNK.Text = drSelect["address"].ToString();
                txtLoaiXeNK.Text = drSelect["idpart"].ToString();
                txtHXNK.Text = drSelect["carkind"].ToString();
                txtNgayBDNK.Text = drSelect["datestart"].ToString();
                txtNgayKTNK.Text = drSelect["dateend"].ToString();
                txtGhiChuNK.Text = drSelect["note"].ToString();
                // An empty Images value clears the picture; otherwise the picture is loaded from
                // the ticket-picture folder, and a null result or any exception also clears it.
                if (drSelect["Images"].ToString() != "")
                {
                    try
                    {
                        Bitmap bbmp = SaveDb.ShowTicketImages("HinhVeThang", drSelect["Images"].ToString());
                        if (bbmp != null) PicImages.Image = (Image)bbmp;
                        else PicImages.Image = null;
                    }
                    catch { PicImages.Image = null; }
                }
                else
                    PicImages.Image = null;

            }
        }

        private void tabCauHinhCoBan_Click(object sender, EventArgs e)
        {
            // Loads the stored settings into the configuration tab; when getSetCard returns null
            // every control keeps its current state.
            SetCard setcard = SetCardProcess.getSetCard();
            if (setcard != null)
            {
                lblTitle.Text = setcard.Title;
                // Kind 0, 1 and 2 pick the three named options; any other value picks
                // radioButton1, which btLuu_Click saves as 3.
                switch (setcard.Kind)
                {
                    case "0": rbtn_Free.Checked = true; break;
                    case "1": rbtn_EvleVan.Checked = true; break;
                    case "2": rbtn_Normal.Checked = true; break;
                    default: radioButton1.Checked = true; break;
                }
                // This flag is inverted: a false value checks cbCanhBaoHH, and btLuu_Click writes
                // False when the box is checked, so load and save agree.
                switch (setcard.IsGetMoneyTicket)
                {
                    case "False":
                    case "false":
                    case "0":
                        cbCanhBaoHH.Checked = true; break;
                    default: cbCanhBaoHH.Checked = false; break;
                }
                switch (setcard.IsEmSaveLostTicket)
                {
                    case "False":
                    case "false":
                    case "0":
                        cbNVLuuMatThe.Checked = false;
                        break;
                    default:
                        cbNVLuuMatThe.Checked = true;
                        break;
                }
                // Any value other than the three false forms checks the box; the report setting
                // also turns its limit group on or off.
                switch (setcard.IsSeeReport)
                {
                    case "False":
                    case "false":
                    case "0":
                        cbNVTKDoanhThu.Checked = false;
                        gbGioiHanBCDthu.Enabled = false;
                        break;
                    default:
                        cbNVTKDoanhThu.Checked = true;
                        gbGioiHanBCDthu.Enabled = true;
                        break;
                }


                int numDy = 0;

                // A day count above 1 selects rGioiHanBC and shows the number; 0, 1 or unparsable
                // text selects rkGioiHanBC, e.g. 7 shows 7 while 1 selects rkGioiHanBC.
                if (int.TryParse(setcard.NumberOfDay, out numDy))
                {
                    if (numDy > 1)
                    {
                        rGioiHanBC.Checked = true;
                        tbSoNgayGH.Text = numDy.ToString();
                    }
                    else
                        rkGioiHanBC.Checked = true;
                }
                else
                    rkGioiHanBC.Checked = true;

                int tienlost = 0;
                // Each numeric setting is parsed and shown again, so missing or non-numeric text
                // appears as 0.
                int.TryParse(setcard.LostCard, out tienlost);
                tbTienMatThe.Text = tienlost.ToString();

                int totalspace = 0;
                int.TryParse(setcard.TotalSpace, out totalspace);
                tbTotalSpace.Text = totalspace.ToString();
                int ticketspace = 0;
                int.TryParse(setcard.TicketSpace, out ticketspace);
                tbTicketSpace.Text = ticketspace.ToString();

                int limit1 = 0;
                int.TryParse(setcard.TicketLimit, out limit1);
                tbLimit.Text = limit1.ToString();

                int limit2 = 0;
                int.TryParse(setcard.NightLitmit, out limit2);
                tbNightLimit.Text = limit2.ToString();

                string titlereport = "";

                titlereport = setcard.TitleReport;

                tbTitleReport.Text = titlereport.ToString();

                string logo = setcard.Logo;
                // An empty logo name clears the picture, and any load failure is caught and clears
                // it too; the loaded bitmap is cloned so the picture box holds its own copy.
                try
                {
                    if (logo.ToString() != "")
                        qlLogo.Image = (Bitmap)SaveDb.ShowTicketImages("HinhLogo", logo).Clone();
                    else
                        qlLogo.Image = null;
                }
                catch
                {
                    qlLogo.Image = null;
                }


            }
        }

        private void gbGioiHanBCDthu_Enter(object sender, EventArgs e)
        {

        }

        private void cbNVTKDoanhThu_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the limit group enabled only while the report box is checked, the same rule
            // the settings load applies.
            if (cbNVTKDoanhThu.Checked)
                gbGioiHanBCDthu.Enabled = true;
            else
                gbGioiHanBCDthu.Enabled = false;
        }

        private void btLuu_Click(object sender, EventArgs e)
        {
            // Builds a new SetCard from the configuration controls; each mapping mirrors
            // tabCauHinhCoBan_Click, so values saved here load back into the same controls.
            SetCard setcard = new SetCard();
            setcard.Title = lblTitle.Text;
            if (rbtn_Free.Checked)
                setcard.Kind = "0";
            else if (rbtn_EvleVan.Checked)
                setcard.Kind = "1";
            else if (rbtn_Normal.Checked)
                setcard.Kind = "2";
            else
                setcard.Kind = "3";

            if (cbCanhBaoHH.Checked)
                setcard.IsGetMoneyTicket = "False";
            else
                setcard.IsGetMoneyTicket = "True";

            if (cbNVLuuMatThe.Checked)
                setcard.IsEmSaveLostTicket = "True";
            else
                setcard.IsEmSaveLostTicket = "False";

            if (cbNVTKDoanhThu.Checked)
                setcard.IsSeeReport = "True";
            else
                setcard.IsSeeReport = "False";

            int nunDHH = 0;
            // The day limit is kept only when rkGioiHanBC is unchecked and the box holds an
            // integer above 1; e.g. 5 is stored as 5, while 1, blank or text stores 0 and clears
            // the box.
            if (int.TryParse(tbSoNgayGH.Text, out nunDHH) && !rkGioiHanBC.Checked)
            {
                if (nunDHH > 1)
                    setcard.NumberOfDay = nunDHH.ToString();
                else
                    setcard.NumberOfDay = "0";
            }
            else
                setcard.NumberOfDay = "0";
            if (setcard.NumberOfDay == "0")
                tbSoNgayGH.Text = "";
            int tienmatthe = 0;
            // Unparsable numbers are stored as 0, the same default the load shows.
            int.TryParse(tbTienMatThe.Text, out tienmatthe);
            setcard.LostCard = tienmatthe.ToString();
            int totalspace = 0;
            int.TryParse(tbTotalSpace.Text, out totalspace);
            setcard.TotalSpace = totalspace.ToString();

            int ticketspace = 0;
            int.TryParse(tbTicketSpace.Text, out ticketspace);
            setcard.TicketSpace = ticketspace.ToString();
            int limit1 = 0;
            int.TryParse(tbLimit.Text, out limit1);
            setcard.TicketLimit = limit1.ToString();

            int limit2 = 0;
            int.TryParse(tbNightLimit.Text, out limit2);
            setcard.NightLitmit = limit2.ToString();


            string titlepart = tbTitleReport.Text;

            setcard.TitleReport = titlepart;

            // With a picture present the logo name is fixed to Logo, and the file is written only
            // when ThemHinh is set; with no picture the Logo property of the new object is not
            // assigned.
            if (qlLogo.Image != null)
            {
                setcard.Logo = "Logo";
                if (ThemHinh)
                    if (qlLogo.Image != null)
                    {
                        Bitmap bbmp = (Bitmap)qlLogo.Image.Clone();
                        SaveDb.SaveTicketImages("HinhLogo", setcard.Logo, bbmp);

                    }

            }

            // The success message is shown through Invoke on the form's thread; nothing is shown
            // when updateSetCard returns false.
            if (SetCardProcess.updateSetCard(setcard, nhanvien))
                this.Invoke(new MethodInvoker(() => { MessageBox.Show("Cập nhật thành công"); }));


        }

        private void btQLTienThu_Click(object sender, EventArgs e)
        {
            string tim = XRTim.Text;
            DateTime tungay = XRTuNgay.Value;
            DateTime denngay = XRDenNgay.Value;
            // Lists car exits matching the search text between the two dates into GridViewR.
            DataTable dt = CarProcess.getCarOut(tim, tungay, denngay);
            GridViewR.AutoGenerateColumns = false;
            GridViewR.DataSource = dt;

        }

        private void btCapNhat_Click(object sender, EventArgs e)
        {
            if (GridViewR.SelectedRows.Count > 0)
            {
                if (MessageBox.Show(this, "Bạn có muốn cập nhật tiền thu ? \n(Lưu ý chỉ cập nhật được 1 lần duy nhất)", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                DataGridViewRow dtgRowSelect = GridViewR.SelectedRows[0];
                DataRow drSelect = (dtgRowSelect.DataBoundItem as DataRowView).Row;
                // The card id, plate and entry time of the selected row, with the typed price and
                // note, are what updateCostCar receives.
                string cardid = drSelect["id"].ToString();
                string cardDgigt = drSelect["digit"].ToString();
                DateTime timestart;
                timestart = new DateTime();
                // A timeStart that fails to parse leaves timestart at DateTime.MinValue.
                DateTime.TryParse(drSelect["timeStart"].ToString(), out timestart);
                DataRow drNew = CarProcess.updateCostCar(cardid, cardDgigt, timestart, XRGia.Text, XRNote.Text, nhanvien.NameUser);
                if (drNew != null)
                {
                    // Cells are written by position, 6 note, 4 cost, 5 earlier cost and 7 account,
                    // so the column order of GridViewR must match.
                    dtgRowSelect.Cells[6].Value = drNew["note"].ToString();
                    dtgRowSelect.Cells[4].Value = drNew["cost"].ToString();
                    dtgRowSelect.Cells[5].Value = drNew["costbefore"].ToString();
                    dtgRowSelect.Cells[7].Value = drNew["account"].ToString();
                    MessageBox.Show(this, "Cập nhật thành công");
                }

            }
        }

        private void btDSCapNhat_Click(object sender, EventArgs e)
        {
            // The Excel export runs on a separate thread, with SetVisible(true) before and
            // SetVisible(false) after the export.
            Thread thrd = new Thread(pbtDSCapNhat);
            thrd.Start();
        }

        private void pbtDSCapNhat()
        {
            SetVisible(true);
            ExcelController.Excel_DSXeDieuChinhGia(CarProcess.getListCarChangeCost(XRTuNgay.Value, XRDenNgay.Value));
            SetVisible(false);
        }

        private void tabPhanQuyenTruyCap_Click(object sender, EventArgs e)
        {
            // The admin list is kept in the function field and bound with name shown and id as the
            // value.
            function = FunctionalProcess.getFunctionalAdmins();
            if (function != null)
            {
                cbTaiKhoan.DataSource = function;
                cbTaiKhoan.DisplayMember = "name";
                cbTaiKhoan.ValueMember = "id";
            }
        }
        #endregion

    }
}
