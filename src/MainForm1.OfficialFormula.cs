/*
 * Edits the price settings stored under ID "1" for the vehicle type chosen in cbxLoaiXe. The edit
 * and cancel handlers only enable or disable groupBoxLoaiXe. btnCapNhatGia_Click collects every
 * input into a ComputerProcess and compares it field by field with the stored record to build a
 * change log. It then saves through accessData and patches the cached table tbGiaTriTien, so
 * BindingCT1 sees the new values without a reload.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {
		 private void bt_ChinhSuaTT1_Click(object sender, EventArgs e)
        {
            groupBoxLoaiXe.Enabled = true;
        }

        private void slLuot_ValueChanged(object sender, EventArgs e)
        {
            // labelX8 shows the slider's current number, and that number is saved as Night.
            labelX8.Text = slLuot.Value.ToString();
        }

        private void btnCapNhatGioDem_Click(object sender, EventArgs e)
        {
            groupBoxLoaiXe.Enabled = false;
        }

        /// <summary>
        /// Every value is stored as the string ToString gives for its input control, so the
        /// comparisons below are string comparisons. For example, a stored "20" matches an input
        /// whose value is 20.
        /// </summary>
        private void btnCapNhatGia_Click(object sender, EventArgs e)
        {
            ComputerProcess pcess = new ComputerProcess();
            pcess.computer.ID = "1";
            pcess.computer.IdPart = cbxLoaiXe.SelectedValue.ToString();
            pcess.computer.Normal1 = inputGiaThuong.Value.ToString();
            pcess.computer.Normal2 = inputGiaDem.Value.ToString();
            pcess.computer.Normal3 = inputNgayDem.Value.ToString();
            pcess.computer.Night = slLuot.Value.ToString();
            pcess.computer.HourBegin = inputTGDBD.Value.ToString();
            pcess.computer.HourEnd = inputTGDKT.Value.ToString();
            pcess.computer.PhuThuBD = inputPhuThuBD.Value.ToString();
            pcess.computer.PhuThuKT = inputPhuThuKT.Value.ToString();
            pcess.computer.PhuThuCost = inputPhuThuCost.Value.ToString();
            // This formula always saves IsCongDon as "0".
            pcess.computer.IsCongDon = "0";
            pcess.computer.UnitTicketLimit = sChukyCV.Value.ToString();
            pcess.computer.MoneyTicketLimit = inputGiaVTCV.Value.ToString();

            // The stored record for ID 1 and this part is fetched first. If none exists, an empty
            // Computer is compared instead, so each input that differs from that object's defaults
            // is logged as a change.
            Computer com = ComputerProcess.getComputer("1", pcess.computer.IdPart);
            if (com == null)
                com = new Computer();
            Log log = new Log();
            log.loaiThaoTac = "Chỉnh sửa giá tiền gửi xe";
            log.may = Environment.MachineName;
            log.nguoiXuLy = nhanvien.NameUser;
            log.ngayXuLy = DateTime.Now;
            log.thongTin = "Công thức tính tiền công văn";
            log.thongTin += "\n   -Loại xe " + cbxLoaiXe.Text;
            // flag becomes true at the first differing field. The log is written only when at
            // least one field changed.
            bool flag = false;

            if (pcess.computer.HourBegin != com.HourBegin)
            {
                log.thongTin += "\n   -Giờ bắt đầu đêm: " + com.HourBegin.ToString() + " -> " + pcess.computer.HourBegin.ToString();
                flag = true;
            }
            if (pcess.computer.HourEnd != com.HourEnd)
            {
                log.thongTin += "\n   -Giờ kết thúc đêm:" + com.HourEnd.ToString() + " -> " + pcess.computer.HourEnd.ToString();
                flag = true;
            }
            if (pcess.computer.Night != com.Night)
            {
                log.thongTin += "\n   -Khoảng giao ngày + đêm:" + com.Night.ToString() + " -> " + pcess.computer.Night.ToString();
                flag = true;
            }
            if (pcess.computer.Normal1 != com.Normal1)
            {
                log.thongTin += "\n   -Gía ngày:" + com.Normal1.ToString() + " -> " + pcess.computer.Normal1.ToString();
                flag = true;
            }
            if (pcess.computer.Normal2 != com.Normal2)
            {
                log.thongTin += "\n   -Gía đêm:" + com.Normal2.ToString() + " -> " + pcess.computer.Normal2.ToString();
                flag = true;
            }
            if (pcess.computer.Normal3 != com.Normal3)
            {
                log.thongTin += "\n   -Giá ngày + đêm:" + com.Normal3.ToString() + " -> " + pcess.computer.Normal3.ToString();
                flag = true;
            }
            if (pcess.computer.PhuThuBD != com.PhuThuBD)
            {
                log.thongTin += "\n   -Bắt đầu phụ thu:" + com.PhuThuBD.ToString() + " -> " + pcess.computer.PhuThuBD.ToString();
                flag = true;
            }
            if (pcess.computer.PhuThuKT != com.PhuThuKT)
            {
                log.thongTin += "\n   -Kết thúc phụ thu:" + com.PhuThuKT.ToString() + " -> " + pcess.computer.PhuThuKT.ToString();
                flag = true;
            }
            if (pcess.computer.PhuThuCost != com.PhuThuCost)
            {
                log.thongTin += "\n   -Gía phụ thu:" + com.PhuThuCost.ToString() + " -> " + pcess.computer.PhuThuCost.ToString();
                flag = true;
            }
            if (pcess.computer.UnitTicketLimit != com.UnitTicketLimit)
            {
                log.thongTin += "\n   -Chu kỳ vé tháng:" + com.UnitTicketLimit.ToString() + " -> " + pcess.computer.UnitTicketLimit.ToString();
                flag = true;
            }
            if (pcess.computer.MoneyTicketLimit != com.MoneyTicketLimit)
            {
                log.thongTin += "\n   -Tiền thu vé tháng:" + com.MoneyTicketLimit.ToString() + " -> " + pcess.computer.MoneyTicketLimit.ToString();
                flag = true;
            }
            // Here the log entry is inserted before the save, so it is written whatever status
            // accessData returns.
            if (flag)
            {
                LorveLio.C.Controller.LogProcess.insertLog(log);
            }
            // A failed insert or update returns without touching tbGiaTriTien and without showing
            // the confirmation message.
            ComputerProcess.computerStatus status = pcess.accessData();
            if (status == ComputerProcess.computerStatus.themthatbai || status == ComputerProcess.computerStatus.updatethatbai)
                return;
            // For a new record, the row returned in rowacess is appended to the cached table when
            // one is present.
            if (status == ComputerProcess.computerStatus.themthanhcong)
            {
                if (pcess.rowacess != null)
                    tbGiaTriTien.ImportRow(pcess.rowacess);
            }
            else if (status == ComputerProcess.computerStatus.updatethanhcong)
            {
                // If the selected value does not parse as an integer, id stays 0 and the filter
                // below looks for idpart '0'.
                int id = 0;
                try
                {
                    id = int.Parse(cbxLoaiXe.SelectedValue.ToString());
                }
                catch { }
                // For an update, the cached row for ID 1 and this part is found through the view
                // filter, removed, and replaced by the saved row. If no cached row matches, the
                // table is left unchanged.
                tbGiaTriTien.DefaultView.RowFilter = "id = 1 and idpart = '" + id.ToString() + "'";
                if (tbGiaTriTien.DefaultView.Count > 0)
                {
                    try
                    {
                        DataRow row = tbGiaTriTien.DefaultView[0].Row;
                        if (row != null)
                            tbGiaTriTien.Rows.Remove(row);
                        tbGiaTriTien.ImportRow(pcess.rowacess);
                    }
                    catch { }
                }
            }
            MessageBox.Show(this, "Đã cập nhật");
        }

        private void btnHuy_Click(object sender, EventArgs e)
        {
            groupBoxLoaiXe.Enabled = false;
        }
    }
}
