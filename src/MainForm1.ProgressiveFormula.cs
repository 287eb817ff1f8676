/*
 * Edits the price settings stored under ID "2" for the vehicle type chosen in comLoaiXe_CapNhat.
 * It follows the same path as the ID 1 handler: enable group_2, collect the inputs into a
 * ComputerProcess, compare them with the stored record for the log, save with accessData, and
 * patch the cached tbGiaTriTien row. Night, PhuThuBD and PhuThuKT are fixed at "0" here, and
 * PhuThuCost carries the sluotlt value. Unlike the ID 1 handler, the log is inserted only after a
 * successful save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {
		 private void btChinhSuaTT2_Click(object sender, EventArgs e)
        {
            group_2.Enabled = true;
        }

        private void btnCapNhat_GiaTien_Click(object sender, EventArgs e)
        {
            ComputerProcess pcess = new ComputerProcess();
            pcess.computer.ID = "2";
            pcess.computer.IdPart = comLoaiXe_CapNhat.SelectedValue.ToString();
            // The three amounts come from text boxes, so the typed text, including empty text, is
            // saved and compared without parsing.
            pcess.computer.Normal1 = txtGio1.Text.ToString();
            pcess.computer.Normal2 = txtGio2.Text.ToString();
            pcess.computer.Normal3 = txtGio3.Text.ToString();
            // IsCongDon records the ticked checkbox. It is "1" for cbDonmoc1, "2" for cbDonmoc2
            // when cbDonmoc1 is clear, and "0" otherwise.
            if (cbDonmoc1.Checked)
                pcess.computer.IsCongDon = "1".ToString();
            else if (cbDonmoc2.Checked)
                pcess.computer.IsCongDon="2".ToString();
            else
                pcess.computer.IsCongDon = "0".ToString();
            pcess.computer.Night = "0".ToString();
            pcess.computer.PhuThuBD = "0".ToString();
            pcess.computer.PhuThuKT = "0".ToString();
            pcess.computer.PhuThuCost =sluotlt.Value.ToString();
            pcess.computer.HourBegin = gio1.Value.ToString();
            pcess.computer.HourEnd = gio2.Value.ToString();
            pcess.computer.UnitTicketLimit = sLuotCKLT.Value.ToString();
            pcess.computer.MoneyTicketLimit = inputGiaVTLT.Value.ToString();


            // If no record is stored, an empty Computer is compared instead, so each field is
            // logged against that object's defaults.
            Computer com = ComputerProcess.getComputer("2", pcess.computer.IdPart);
            if (com == null)
                com = new Computer();
            Log log = new Log();
            log.loaiThaoTac = "Chỉnh sửa giá tiền gửi xe";
            log.may = Environment.MachineName;
            log.nguoiXuLy = nhanvien.NameUser;
            log.ngayXuLy = DateTime.Now;
            log.thongTin = "Công thức tính tiền lũy tuyến";
            log.thongTin += "\n   -Loại xe " + comLoaiXe_CapNhat.Text;
            bool flag = false;

            if (pcess.computer.HourBegin != com.HourBegin)
            {
                log.thongTin += "\n   -Mốc 1: " + com.HourBegin.ToString() + " -> " + pcess.computer.HourBegin.ToString();
                flag = true;
            }
            if (pcess.computer.HourEnd != com.HourEnd)
            {
                log.thongTin += "\n   -Mốc 2:" + com.HourEnd.ToString() + " -> " + pcess.computer.HourEnd.ToString();
                flag = true;
            }
            if (pcess.computer.Normal1 != com.Normal1)
            {
                log.thongTin += "\n   -Tiền mốc 1:" + com.Normal1.ToString() + " -> " + pcess.computer.Normal1.ToString();
                flag = true;
            }
            if (pcess.computer.Normal2 != com.Normal2)
            {
                log.thongTin += "\n   -Tiền mốc 2:" + com.Normal2.ToString() + " -> " + pcess.computer.Normal2.ToString();
                flag = true;
            }
            if (pcess.computer.Normal3 != com.Normal3)
            {
                log.thongTin += "\n   -Giá chu kỳ:" + com.Normal3.ToString() + " -> " + pcess.computer.Normal3.ToString();
                flag = true;
            }
            // In this formula PhuThuCost holds the sluotlt value rather than a surcharge amount.
            if (pcess.computer.PhuThuCost != com.PhuThuCost)
            {
                log.thongTin += "\n   -Chu kỳ:" + com.PhuThuCost.ToString() + " -> " + pcess.computer.PhuThuCost.ToString();
                flag = true;
            }
            if (pcess.computer.IsCongDon != com.IsCongDon)
            {
                log.thongTin += "\n   -Cộng dồn:" + com.IsCongDon.ToString() + " -> " + pcess.computer.IsCongDon.ToString();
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
            // The save runs before the log insert, so a failed save returns without writing a log
            // entry.
            ComputerProcess.computerStatus status = pcess.accessData();
            if (status == ComputerProcess.computerStatus.themthatbai || status == ComputerProcess.computerStatus.updatethatbai)
                return;
            if (flag)
            {
                LorveLio.C.Controller.LogProcess.insertLog(log);
            }
            if (status == ComputerProcess.computerStatus.themthanhcong)
            {
                if (pcess.rowacess != null)
                    tbGiaTriTien.ImportRow(pcess.rowacess);
            }
            else if (status == ComputerProcess.computerStatus.updatethanhcong)
            {
                // As in the ID 1 handler, id stays 0 if the selected value is not an integer.
                int id = 0;
                try
                {
                    id = int.Parse(comLoaiXe_CapNhat.SelectedValue.ToString());
                }
                catch { }
                // The cached row for ID 2 and this part is swapped for the saved row. If no cached
                // row matches, the table is left unchanged.
                tbGiaTriTien.DefaultView.RowFilter = "id = 2 and idpart = '" + id.ToString() + "'";
                if (tbGiaTriTien.DefaultView.Count > 0)
                {
                    try
                    {
                        DataRow row = tbGiaTriTien.DefaultView[0].Row;
                        if(row!=null)
                             tbGiaTriTien.Rows.Remove(row);
                        tbGiaTriTien.ImportRow(pcess.rowacess);
                    }
                    catch { }
                }
            }
            MessageBox.Show(this, "Đã cập nhật");
        }

        private void btnHuy_GiaTien_Click(object sender, EventArgs e)
        {
            group_2.Enabled = false;
        }
    }
}
