/*
 * Filters the card table tbDSThe into the btImportDSXe grid and lets the user edit the selected
 * card. Rows come either from the summary row chosen in gridViewDSTongThe or from text typed into
 * tb_timKiemTheChip. Every filter sets tbDSThe.DefaultView.RowFilter and binds a ToTable snapshot,
 * so the grid shows a copy rather than the live view. Selecting a grid row copies its fields into
 * the edit controls through BindingTheChip. The save handler reads those controls, updates the
 * card through SmartCardProcess, swaps the refreshed row into tbDSThe, reloads the summary grid,
 * and logs only the fields that changed.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {
		/// <summary>
		/// Summary rows carry a type code. The codes -3, -2 and -1 select groups by the using
		/// column alone, and any other code filters on both that type and the row's using value.
		/// For example, a row with type 5 and using 1 gives the filter "type = 5 and using = 1".
		/// </summary>
		private void gridViewDSTongThe_SelectionChanged(object sender, EventArgs e)
        {
            if (gridViewDSTongThe.SelectedRows.Count == 0) return;
            DataGridViewRow row = gridViewDSTongThe.SelectedRows[0];
            // The summary grid is bound to a DataTable, so each bound item is a DataRowView whose
            // Row holds the columns read below.
            DataRow r = (row.DataBoundItem as DataRowView).Row;
            string typeT = r["type"].ToString();
            string usingT = r["using"].ToString();
            if (typeT == "-3")
            {
                tbDSThe.DefaultView.RowFilter = "using = 0 or using = 1";
                btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
            }
            else if (typeT == "-2")
            {
                tbDSThe.DefaultView.RowFilter = "using = 0";
                btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
            }
            else if (typeT == "-1")
            {
                tbDSThe.DefaultView.RowFilter = "using = 1";
                btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
            }
            else
            {
                tbDSThe.DefaultView.RowFilter = "type = " + typeT + " and using = " + usingT;
                btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
            }
            // Scrolls to the last card. Lists of zero or one row skip the scroll.
            if (btImportDSXe.Rows.Count > 1)
                btImportDSXe.FirstDisplayedScrollingRowIndex = btImportDSXe.Rows.Count - 1;
            
        }
		
        /// <summary>
        /// Text of 1 to 7 characters is matched as a number against identify. Exactly 8 characters
        /// is matched as an id string. Empty or longer text restores the full list with using 0 or
        /// 1.
        /// </summary>
        private void tb_timKiemTheChip_TextChanged(object sender, EventArgs e)
        {
            if (tb_timKiemTheChip.Text.Length < 8 && tb_timKiemTheChip.Text.Length > 0)
            {
                // Partial text that is not numeric can make the filter expression fail to
                // evaluate. The exception is ignored, so the previous filter and grid contents
                // stay in place.
                try
                {
                    tbDSThe.DefaultView.RowFilter = "identify = " + tb_timKiemTheChip.Text;
                    btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
                }
                catch { }
            }
            else if (tb_timKiemTheChip.Text.Length == 8)
            {
                // Single quotes are doubled so the 8-character id stays a single string literal
                // inside the filter expression.
                tbDSThe.DefaultView.RowFilter = "id = '" + tb_timKiemTheChip.Text.Replace("'", "''") + "'";
                btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
            }
            else
            {
                tbDSThe.DefaultView.RowFilter = "using = 0 or using = 1";
                btImportDSXe.DataSource = tbDSThe.DefaultView.ToTable();
            }

        }

        private void gridViewTheChipTim_SelectionChanged(object sender, EventArgs e)
        {
            if (btImportDSXe.SelectedRows.Count == 0) return;
            BindingTheChip();
        }

        /// <summary>
        /// Copies the first selected grid row into the edit controls, so a caller must first check
        /// that a row is selected. The Using column goes through bool.Parse, so its text must read
        /// True or False.
        /// </summary>
        void BindingTheChip()
        {
            DataGridViewRow row = btImportDSXe.SelectedRows[0];
            DataRow r = (row.DataBoundItem as DataRowView).Row;
            tbTimTheChipSTT.Text = r["identify"].ToString();
            tb_timKiemTheChipMa.Text = r["id"].ToString();
            cbLoaiXeTim.SelectedValue = r["type"].ToString();
            cbTimTheChipUsing.Checked = bool.Parse(r["Using"].ToString());
        }

        /// <summary>
        /// The original id is read from the third cell. The stored card is fetched before the
        /// update so the log can compare old and new values.
        /// </summary>
        private void btTimTheChipLuu_Click(object sender, EventArgs e)
        {
            if (btImportDSXe.SelectedRows.Count == 0) return;
            DataGridViewRow row = btImportDSXe.SelectedRows[0];
            string strId = row.Cells[2].Value.ToString();
            SmartCardM themCu = SmartCardProcess.getSmartCardbyId(strId);
            // The matching table row is kept for its typename column, which the log uses as the
            // old type's display name.
            DataRow dr = tbDSThe.Select("id='" + strId + "'")[0];
            if (dr == null || themCu == null) return;
            try
            {
                SmartCardProcess card = new SmartCardProcess();              
                card.smartCard.Id = tb_timKiemTheChipMa.Text;
                // A parse failure here, such as an empty number box, falls into the catch below,
                // which shows the check-your-input message.
                card.smartCard.Identify = int.Parse(tbTimTheChipSTT.Text);
                card.smartCard.Type = int.Parse(cbLoaiXeTim.SelectedValue.ToString());
                card.smartCard.Using = cbTimTheChipUsing.Checked;
                // The update is keyed by the original id, which lets the id itself be changed.
                SmartCardStatus sta = card.UpdateSmartCard(card.smartCard, strId);
                SmartCardProcess.getSmartCard(strId);
                // Any status other than thanhcong is reported on the form as a duplicate card
                // code.
                if (sta == SmartCardStatus.thanhcong)
                {
                    string tenLoaiCu = dr["typename"].ToString();
                    // The old row is replaced by a fresh row fetched under the new id, so a
                    // changed id or type name shows correctly. ImportRow copies that row into
                    // tbDSThe.
                    tbDSThe.Rows.Remove(dr);
                    dr = SmartCardProcess.getSmartCardRow(card.smartCard.Id);
                    tbDSThe.ImportRow(dr);

                    btImportDSXe.AutoGenerateColumns = false;
                    // Binding tbDSThe itself, rather than a filtered snapshot, shows every card
                    // again after the save.
                    btImportDSXe.DataSource = tbDSThe;

                    // The summary is reloaded because a change of type or using moves the card
                    // into another group.
                    tbDSTongThe = SmartCardProcess.getTotalSmartCard();
                    gridViewDSTongThe.AutoGenerateColumns = false;
                    gridViewDSTongThe.DataSource = tbDSTongThe;

                    LorveLio.C.Controller.Log lg = new LorveLio.C.Controller.Log();
                    lg.loaiThaoTac = "Cập nhật danh sách thẻ ";
                    lg.may = Environment.MachineName;
                    lg.nguoiXuLy = nhanvien.NameUser;
                    lg.ngayXuLy = DateTime.Now;
                    lg.thongTin = "Chỉnh sửa thông tin thẻ : " + strId;
                    // thaydoi records whether any compared field differs. A save that changes
                    // nothing writes no log entry.
                    bool thaydoi = false;
                    if (card.smartCard.Identify != themCu.Identify)
                    {
                        lg.thongTin += "\n   -STT : " + themCu.Identify.ToString() + " -> " + card.smartCard.Identify.ToString();
                        thaydoi = true;
                    }
                    if (card.smartCard.Id != themCu.Id)
                    {
                        lg.thongTin += "\n   -Mã thẻ : " + themCu.Id.ToString() + " -> " + card.smartCard.Id.ToString();
                        thaydoi = true;
                    }
                    if (card.smartCard.Type != themCu.Type)
                    {
                        // The old type is logged by its name from the table row, and the new type
                        // by the combo box text, not by numeric id.
                        lg.thongTin += "\n   -Loại thẻ : " + tenLoaiCu + " -> " + cbLoaiXeTim.Text;
                        thaydoi = true;
                    }
                    if (card.smartCard.Using != themCu.Using)
                    {
                        lg.thongTin += "\n   -Sủ dụng : " + themCu.Using.ToString() + " -> " + card.smartCard.Using.ToString();
                        thaydoi = true;
                    }
                    if (thaydoi)
                        LorveLio.C.Controller.LogProcess.insertLog(lg);
                }
                else
                    lbltrungmathetim.Text = "(*) trùng mã thẻ";
            }
            catch
            {
                MessageBox.Show(this, "Vui lòng kiểm tra thông tin");
            }
        }
    }
}
