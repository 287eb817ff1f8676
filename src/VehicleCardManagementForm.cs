/*
 * The vehicle cards, as MainForm1's card tab ("Quản lý thẻ xe") kept them over SmartCardProcess.
 * On the "Tạo mới" tab a card is registered as soon as its 8-character code is in the code box
 * (swiped or typed), with the number, vehicle type and in-use flag beside it; the number then
 * moves on by one. On the "Chỉnh sửa" tab the search box filters the list by number or code and
 * the selected card's number, code, type and in-use flag are saved back. The overview on the
 * left counts the cards by type and use; choosing a row there filters the list. A swiped card goes
 * to the code box of the tab that is open. The list can be exported, imported and deleted from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using LorveLio.C.Controller;
using LorveLio.V;

namespace LorveLio
{
    public partial class VehicleCardManagementForm : LegacyFeatureFormBase
    {
        private readonly string nhanvien;
        private DataTable tbDSThe = new DataTable();
        private DataTable tbDSTongThe = new DataTable();

        public VehicleCardManagementForm(UserCar user)
        {
            // Uses the given user's name when it is not blank, and otherwise the name the activity
            // logger holds; this name is what every log entry and forced delete below records as
            // the operator.
            nhanvien = user != null && !string.IsNullOrWhiteSpace(user.NameUser) ? user.NameUser : UserActivityLogger.CurrentUserName;
            InitializeComponent();
            // In the Visual Studio designer the constructor stops here, so no data is loaded and
            // no handlers are attached while the form is being edited.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;
            ConfigureDesignerFeature("Quản lý thẻ xe", "tabControlPanel8");
            ConfigureCardReceiver("txtTheChip_MaThe");
            groupNhanDangTheChip.SelectedTab = tabTaoThe;
            tabTaoThe.Click += tabTaoThe_Click;
            // Switching to the search tab points swiped cards at the search box; the create tab's
            // own click handler points them back at the code box.
            tabTimThe.Click += delegate { ConfigureCardReceiver("tb_timKiemTheChip"); };
            txtTheChip_MaThe.TextChanged += txtTheChip_MaThe_TextChanged;
            cbLoaiXeThem.SelectedIndexChanged += cbLoaiXeThem_SelectedIndexChanged;
            tb_timKiemTheChip.TextChanged += tb_timKiemTheChip_TextChanged;
            // Fills the edit fields only while a row is selected; BindingTheChip reads
            // SelectedRows[0] and would fail on an empty selection.
            btImportDSXe.SelectionChanged += delegate { if (btImportDSXe.SelectedRows.Count > 0) BindingTheChip(); };
            btImportDSXe.KeyDown += btImportDSXe_KeyDown;
            gridViewDSTongThe.SelectionChanged += gridViewDSTongThe_SelectionChanged;
            btTimTheChipLuu.Click += btTimTheChipLuu_Click;
            buttonX1.Click += delegate { LoadCards(); };
            // Exports the totals table together with a copy of the card list under its current row
            // filter.
            btDanhSachExcelThe.Click += delegate { ExcelController.Excel_ThongTinTheXe(tbDSTongThe, tbDSThe.DefaultView.ToTable()); };
            btExportDSThe.Click += btExportDSThe_Click;
            // The list is reloaded after the import dialog closes, so imported cards and the new
            // totals show at once.
            ImportDSThe.Click += delegate { new FormImport(FormImport.ImportMode.VehicleCard).ShowDialog(this); LoadCards(); };
            btnDelThe.Click += btnDelThe_Click;
            btn_del.Click += btn_del_Click;
            LoadCards();
        }

        private void LoadCards()
        {
            // Rebuilds both vehicle-type lists, the card list and the totals from the database;
            // the import dialog, the refresh button and every delete path call this again.
            DataTable tbLoaiXe = PartProcess.getPart();
            // The members are set before the data, so the first selection already has its id.
            cbLoaiXeThem.ValueMember = "id";
            cbLoaiXeThem.DisplayMember = "name";
            cbLoaiXeThem.DataSource = tbLoaiXe;
            cbLoaiXeTim.ValueMember = "id";
            cbLoaiXeTim.DisplayMember = "name";
            // The search combo gets its own copy because two combos bound to the same table share
            // one currency manager, and changing one would move the other.
            cbLoaiXeTim.DataSource = tbLoaiXe.Copy();
            // Clearing the code box first means a half-entered code is not registered against the
            // freshly loaded list.
            txtTheChip_MaThe.Text = "";
            tbDSThe = SmartCardProcess.getSmartCard();
            // Columns come from the designer, so only those bound columns are shown; the same
            // holds for the totals grid below.
            btImportDSXe.AutoGenerateColumns = false;
            // Right after a load the grid is bound to tbDSThe itself; once a filter is applied it
            // is bound to a detached copy instead.
            btImportDSXe.DataSource = tbDSThe;
            LoadTotals();
        }

        private void LoadTotals()
        {
            tbDSTongThe = SmartCardProcess.getTotalSmartCard();
            gridViewDSTongThe.AutoGenerateColumns = false;
            gridViewDSTongThe.DataSource = tbDSTongThe;
        }

        private void tabTaoThe_Click(object sender, EventArgs e)
        {
            // Resets the create tab: swipes go to the code box, the duplicate warning is cleared
            // and the next number is recomputed for the selected type.
            ConfigureCardReceiver("txtTheChip_MaThe");
            lbdatontaithe.Text = "";
            txtTheChip_MaThe.Text = "";
            cbLoaiXeThem_SelectedIndexChanged(sender, e);
        }

        private void cbLoaiXeThem_SelectedIndexChanged(object sender, EventArgs e)
        {
            int typePart;
            // The number box is left unchanged when there is no selection or the selected value is
            // not an integer.
            if (cbLoaiXeThem.SelectedValue != null && int.TryParse(cbLoaiXeThem.SelectedValue.ToString(), out typePart))
                tbTaoTheChip_STT.Text = SmartCardProcess.getMaxSmartCard(typePart).ToString();
        }

        private void txtTheChip_MaThe_TextChanged(object sender, EventArgs e)
        {
            // Only an 8- or 24-character code triggers registration, so each keystroke of a typed
            // code does nothing until the length fits.
            if (txtTheChip_MaThe.Text.Length != 8 && txtTheChip_MaThe.Text.Length != 24) return;
            try
            {
                // A number box that is not an integer, or no vehicle type selected, throws here,
                // and the catch below shows a check-your-input message.
                SmartCardProcess card = new SmartCardProcess();
                card.smartCard.Id = txtTheChip_MaThe.Text;
                card.smartCard.Identify = int.Parse(tbTaoTheChip_STT.Text);
                card.smartCard.Type = int.Parse(cbLoaiXeThem.SelectedValue.ToString());
                card.smartCard.Using = cbTaoTheChipUsing.Checked;
                SmartCardStatus status = card.InsertSmartCard();
                // Two duplicate statuses leave the code in the box so the user can see which code
                // was rejected; any status other than success or a duplicate shows a generic
                // error.
                if (status == SmartCardStatus.trungmathe)
                    lbdatontaithe.Text = "(*) đã tồn tại";
                else if (status == SmartCardStatus.trungstt)
                    lbdatontaithe.Text = "(*) stt đã tồn tại";
                else if (status == SmartCardStatus.thanhcong)
                {
                    lbdatontaithe.Text = "";
                    // The number moves on by one for the next card; for example, after card 41 is
                    // saved the box shows 42.
                    tbTaoTheChip_STT.Text = (card.smartCard.Identify + 1).ToString();
                    // Clearing the box raises TextChanged again, but length 0 returns at once, so
                    // this does not loop.
                    txtTheChip_MaThe.Text = "";
                    DataRow dataRow = SmartCardProcess.getSmartCardRow(card.smartCard.Id);
                    // The row is added to tbDSThe; the grid shows it only while it is bound to
                    // that table, not while it shows a filtered copy.
                    if (dataRow != null) tbDSThe.ImportRow(dataRow);
                    LoadTotals();
                    LogProcess.insertLog(new Log
                    {
                        loaiThaoTac = "Tạo mới thẻ ",
                        may = Environment.MachineName,
                        nguoiXuLy = nhanvien,
                        ngayXuLy = DateTime.Now,
                        thongTin = "Tạo mới thẻ\n   -STT : " + card.smartCard.Identify + "\n   -Mã thẻ : " + card.smartCard.Id
                            + "\n   -Loại thẻ : " + cbLoaiXeThem.Text + "\n   -Sủ dụng : " + card.smartCard.Using
                    });
                }
                else
                    lbdatontaithe.Text = "Lỗi xử lý";
            }
            catch
            {
                MessageBox.Show(this, "Vui lòng kiểm tra thông tin");
            }
        }

        private void gridViewDSTongThe_SelectionChanged(object sender, EventArgs e)
        {
            // Choosing a row in the overview replaces the card list's filter according to that
            // row's type value.
            if (gridViewDSTongThe.SelectedRows.Count == 0) return;
            DataRowView view = gridViewDSTongThe.SelectedRows[0].DataBoundItem as DataRowView;
            if (view == null) return;
            string typeT = view.Row["type"].ToString();
            // Type values -3, -2 and -1 filter only on the in-use flag: both values, 0 only and 1
            // only; any other type filters on that type and the row's own in-use value, for
            // example "type = 2 and using = 1".
            if (typeT == "-3") tbDSThe.DefaultView.RowFilter = "using = 0 or using = 1";
            else if (typeT == "-2") tbDSThe.DefaultView.RowFilter = "using = 0";
            else if (typeT == "-1") tbDSThe.DefaultView.RowFilter = "using = 1";
            else tbDSThe.DefaultView.RowFilter = "type = " + typeT + " and using = " + view.Row["using"];
            // The grid is rebound to a copy of the filtered rows, so later saves look the card up
            // in tbDSThe by code rather than through the grid row.
            btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
            // Scrolls to the last row when there is more than one.
            if (btImportDSXe.Rows.Count > 1)
                btImportDSXe.FirstDisplayedScrollingRowIndex = btImportDSXe.Rows.Count - 1;
        }

        private void tb_timKiemTheChip_TextChanged(object sender, EventArgs e)
        {
            string text = tb_timKiemTheChip.Text;
            int number;
            // One to seven characters are read as a card number, for example "15" gives "identify
            // = 15"; exactly eight characters match the code; an empty box or a longer text shows
            // every card.
            if (text.Length > 0 && text.Length < 8)
            {
                // A number that is not a whole number filters nothing, as before.
                if (!int.TryParse(text, out number)) return;
                tbDSThe.DefaultView.RowFilter = "identify = " + number;
            }
            else if (text.Length == 8)
                tbDSThe.DefaultView.RowFilter = "id = '" + text.Replace("'", "''") + "'";
            else
                tbDSThe.DefaultView.RowFilter = "using = 0 or using = 1";
            btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
        }

        private void BindingTheChip()
        {
            // Copies the selected card into the edit fields; the delete key handler later uses the
            // code copied here.
            DataRowView view = btImportDSXe.SelectedRows[0].DataBoundItem as DataRowView;
            if (view == null) return;
            DataRow r = view.Row;
            tbTimTheChipSTT.Text = r["identify"].ToString();
            tb_timKiemTheChipMa.Text = r["id"].ToString();
            cbLoaiXeTim.SelectedValue = r["type"];
            // bool.Parse needs the column's text to be "True" or "False".
            cbTimTheChipUsing.Checked = bool.Parse(r["using"].ToString());
        }

        private void btTimTheChipLuu_Click(object sender, EventArgs e)
        {
            if (btImportDSXe.SelectedRows.Count == 0) return;
            // The old code is taken from the grid cell before the edit is saved, so the update can
            // find the card even when its code is changed.
            string strId = btImportDSXe.SelectedRows[0].Cells[tmathe.Index].Value.ToString();
            SmartCardM themCu = SmartCardProcess.getSmartCardbyId(strId);
            DataRow[] found = tbDSThe.Select("id='" + strId.Replace("'", "''") + "'");
            // Nothing is saved unless the card exists both in the database and in the local table.
            if (themCu == null || found.Length == 0) return;
            DataRow dr = found[0];
            try
            {
                SmartCardProcess card = new SmartCardProcess();
                card.smartCard.Id = tb_timKiemTheChipMa.Text;
                card.smartCard.Identify = int.Parse(tbTimTheChipSTT.Text);
                card.smartCard.Type = int.Parse(cbLoaiXeTim.SelectedValue.ToString());
                card.smartCard.Using = cbTimTheChipUsing.Checked;
                // Any status other than success is shown as a duplicate-code warning.
                SmartCardStatus sta = card.UpdateSmartCard(card.smartCard, strId);
                if (sta != SmartCardStatus.thanhcong)
                {
                    lbltrungmathetim.Text = "(*) trùng mã thẻ";
                    return;
                }
                lbltrungmathetim.Text = "";
                // The old type name is read before the row is removed, because the log entry needs
                // it.
                string typeBefore = dr["typename"].ToString();
                tbDSThe.Rows.Remove(dr);
                // The row is reloaded under the possibly new code and the grid is rebound with the
                // current filter, so the edited card stays in view if it still matches.
                tbDSThe.ImportRow(SmartCardProcess.getSmartCardRow(card.smartCard.Id));
                btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
                LoadTotals();
                string thongTin = "";
                // Only changed fields are logged; for example, number 5 changed to 6 adds "-STT :
                // 5 -> 6", and with no change no log entry is written.
                if (card.smartCard.Identify != themCu.Identify) thongTin += "\n   -STT : " + themCu.Identify + " -> " + card.smartCard.Identify;
                if (card.smartCard.Id != themCu.Id) thongTin += "\n   -Mã thẻ : " + themCu.Id + " -> " + card.smartCard.Id;
                if (card.smartCard.Type != themCu.Type) thongTin += "\n   -Loại thẻ : " + typeBefore + " -> " + cbLoaiXeTim.Text;
                if (card.smartCard.Using != themCu.Using) thongTin += "\n   -Sủ dụng : " + themCu.Using + " -> " + card.smartCard.Using;
                if (thongTin.Length > 0)
                    LogProcess.insertLog(new Log
                    {
                        loaiThaoTac = "Cập nhật danh sách thẻ ",
                        may = Environment.MachineName,
                        nguoiXuLy = nhanvien,
                        ngayXuLy = DateTime.Now,
                        thongTin = "Chỉnh sửa thông tin thẻ : " + strId + thongTin
                    });
            }
            catch (FormatException) { MessageBox.Show(this, "Vui lòng kiểm tra thông tin"); }
        }

        private void btImportDSXe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete) return;
            if (MessageBox.Show(this, "Bạn có muốn xóa thẻ xe này ?", "Cảnh báo", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            // Deletes the card whose code is in the edit field, which comes from the last selected
            // row, and reloads only when the delete reports success.
            if (SmartCardProcess.forceDeleteCard(tb_timKiemTheChipMa.Text, nhanvien)) LoadCards();
        }

        private void btn_del_Click(object sender, EventArgs e)
        {
            List<string> ids = new List<string>();
            foreach (DataGridViewRow row in btImportDSXe.Rows)
            {
                DataRowView view = row.DataBoundItem as DataRowView;
                // Collects the codes of the rows whose Choose cell is ticked; an empty cell
                // converts to false.
                if (view != null && Convert.ToBoolean(row.Cells[Choose.Index].Value)) ids.Add(view.Row["id"].ToString());
            }
            // The prompt also appears when no row is ticked; answering Yes then deletes nothing
            // and only reloads.
            if (MessageBox.Show(this, "Xóa " + ids.Count + " dòng đã chọn", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.No) return;
            foreach (string id in ids) SmartCardProcess.forceDeleteCard(id, nhanvien);
            LoadCards();
        }

        private void btExportDSThe_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The default file name carries today's date as day-month-year.
                dialog.FileName = "Danh sách thẻ xe " + DateTime.Now.ToString("dd-MM-yyyy") + ".xlsx";
                dialog.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                dialog.RestoreDirectory = true;
                // With the overwrite prompt off, choosing an existing file goes ahead without
                // asking.
                dialog.OverwritePrompt = false;
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    // Exports the whole of tbDSThe, not only the rows the current filter shows,
                    // and then opens the file through the shell.
                    ExcelFileController.Excel_ExportDSThe("DANH SÁCH THẺ XE " + DateTime.Now.ToString("dd-MM-yyyy"), tbDSThe, dialog.FileName);
                    Process.Start(new ProcessStartInfo(dialog.FileName) { UseShellExecute = true });
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Couldn't create Excel file.\r\nException: " + ex.Message);
                }
            }
        }

        private void btnDelThe_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog file = new OpenFileDialog())
            {
                file.Filter = " Excel 2007 (*.xlsx)|*.xlsx|Excel 2003 (*.xls)|*.xls";
                if (file.ShowDialog(this) != DialogResult.OK) return;
                // A read that fails or yields no rows gets a message asking the user to close the
                // file, and nothing is deleted.
                DataTable tb = ExcelFileController.ReadExcel(file.FileName, "");
                if (tb == null || tb.Rows.Count == 0)
                {
                    MessageBox.Show(this, "Vui lòng tắt file excel");
                    return;
                }
                // The import's result text is shown only after the list is reloaded; the log entry
                // does not include it.
                string result = SmartCardProcess.importDelTheChip(tb, nhanvien);
                LogProcess.insertLog(new Log
                {
                    loaiThaoTac = "Import xóa danh sách thẻ chip :",
                    may = Environment.MachineName,
                    nguoiXuLy = nhanvien,
                    ngayXuLy = DateTime.Now,
                    thongTin = "Import xóa danh sách thẻ chip : "
                });
                LoadCards();
                MessageBox.Show(this, result);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components before the base class disposes the form.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
