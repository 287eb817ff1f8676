/*
 * Builds and exports the parking-fee and monthly-ticket screens of MainForm1. BindingCT2 and
 * BindingCT3 fill two price-setup panels from the shared tbGiaTriTien table, filtered by the
 * selected vehicle type. The Excel handlers turn a single-day or from/to range into start and end
 * DateTimes, fetch report data, and write a workbook; two of them run on a new Thread and read
 * control text through the Invoke-based getters. The monthly-ticket edit panel cycles through
 * bidingQLTT (row to fields), btCSVT_GN_Click (edit, then save) and checkChinhSuaVeThang, which
 * decides whether a save is a single-ticket update or a one-column batch SQL update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Media;
using System.Management;
using System.Drawing;
using LorveLio.Properties;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {


        /// <summary>
        /// Loads the id = 2 price setup for the vehicle type chosen in comLoaiXe_CapNhat into the
        /// first price panel.
        /// </summary>
        void BindingCT2()
        {

            // Controls are zeroed first so that a vehicle type with no matching row, or an
            // unreadable selection, shows zeros rather than the previous type's values.
            gio1.Value = 0;
            gio2.Value = 0;

            txtGio1.Text = "0";
            txtGio2.Text = "0";
            txtGio3.Text = "0";
            sluotlt.Value = 0;
            cbDonmoc1.Checked = false;
            sLuotCKLT.Value = 0;
            inputGiaVTLT.ValueObject = 0;
            if (tbGiaTriTien != null)
            {
                int idPart = 0;
                // idPart stays 0 if SelectedValue is null or not an integer, because the exception
                // is swallowed.
                try { idPart = int.Parse(comLoaiXe_CapNhat.SelectedValue.ToString()); }
                catch { }
                // The filter is set on the table's shared DefaultView and is left in place
                // afterwards; BindingCT3 sets its own filter on the same view, so whichever method
                // runs last decides what the view shows. idpart is compared as text, for example
                // '3'.
                tbGiaTriTien.DefaultView.RowFilter = "id = 2 and idpart = '" + idPart.ToString() + "'";
                if (tbGiaTriTien.DefaultView.Count > 0)
                    try
                    {                        
                        // Only the first matching row is used, even if the filter matches several.
                        DataRow row = tbGiaTriTien.DefaultView[0].Row;
                        // int.Parse throws on a blank or non-numeric cell, and the catch below
                        // then leaves every later control at its reset value, so the panel can end
                        // up partly filled.
                        gio1.Value = int.Parse(row["hourbegin"].ToString());
                        gio2.Value = int.Parse(row["hourend"].ToString());

                        txtGio1.Text = row["Normal1"].ToString();
                        txtGio2.Text = row["Normal2"].ToString();
                        txtGio3.Text = row["Normal3"].ToString();
                        sluotlt.Value = int.Parse(row["Normal4"].ToString());
                        // isAdd "0" selects cbDonmoc, "1" selects cbDonmoc1, and any other value,
                        // including an empty cell, selects cbDonmoc2.
                        if (row["isAdd"].ToString() == "0")                        
                            cbDonmoc.Checked = true;
                        else if (row["isAdd"].ToString() == "1")
                            cbDonmoc1.Checked = true;
                        else
                            cbDonmoc2.Checked = true;
                       
                        int unitTicket = 0;
                        int giaTicket = 0;

                        // TryParse, unlike the int.Parse calls above, leaves 0 for a blank or
                        // non-numeric ticket count or price and does not abort the binding.
                        int.TryParse(row["UnitTicket"].ToString(), out unitTicket);
                        int.TryParse(row["MoneyTicket"].ToString(), out giaTicket);
                        sLuotCKLT.Value = unitTicket;
                        inputGiaVTLT.Value = giaTicket;
                    
                    }
                    catch
                    {
                    }
            }
        }

        /// <summary>
        /// Loads the id = 3 price setup for the vehicle type in thcomLoaiXe into the second panel.
        /// It adds time-window fields (hourbeginpt, hourendpt), a night price and ticket fields.
        /// thBDD, thKTD, giadem, sLuotTH and inputGiaVTTH are not in the reset block, so they keep
        /// their earlier values when no row matches.
        /// </summary>
        void BindingCT3()
        {

            thGio1.Value = 0;
            thGio2.Value = 0;

            thTien1.Text = "0";
            thTien2.Text = "0";
            thTien3.Text = "0";
            stlluot.Value = 0;
            if (tbGiaTriTien != null)
            {
                int idPart = 0;
                try { idPart = int.Parse(thcomLoaiXe.SelectedValue.ToString()); }
                catch { }
                // This replaces whatever RowFilter BindingCT2 left on the same DefaultView.
                tbGiaTriTien.DefaultView.RowFilter = "id = 3 and idpart = '" + idPart.ToString() + "'";
                if (tbGiaTriTien.DefaultView.Count > 0)
                    try
                    {
                        DataRow row = tbGiaTriTien.DefaultView[0].Row;
                        thBDD.Value = int.Parse(row["hourbeginpt"].ToString());
                        thKTD.Value = int.Parse(row["hourendpt"].ToString());
                        thGio1.Value = int.Parse(row["hourbegin"].ToString());
                        thGio2.Value = int.Parse(row["hourend"].ToString());

                        thTien1.Text = row["Normal1"].ToString();
                        thTien2.Text = row["Normal2"].ToString();
                        thTien3.Text = row["Normal3"].ToString();
                        stlluot.Value = int.Parse(row["Normal4"].ToString());
                        // The mapping matches BindingCT2: "0" selects thDon, "1" selects thDon1,
                        // and anything else selects thDon2.
                        if (row["isadd"].ToString() == "0")                        
                            thDon.Checked = true;
                        else if (row["isadd"].ToString() == "1")
                            thDon1.Checked = true;
                        else thDon2.Checked = true;

                        giadem.Text = row["Night"].ToString();
                        // định dạng lượt ticket
                        int unitTicket = 0;
                        int giaTicket = 0;
                        int.TryParse(row["UnitTicket"].ToString(), out unitTicket);
                        int.TryParse(row["MoneyTicket"].ToString(), out giaTicket);
                        sLuotTH.Value = unitTicket;
                        inputGiaVTTH.Value = giaTicket;                      
                    }
                    catch
                    {
                    }
            }
        }

        /// <summary>
        /// Exports the detailed report for the chosen period to a user-selected .xlsx file, then
        /// opens it. This runs on the UI thread.
        /// </summary>
        void btExcelChiTiet_Click(object sender, EventArgs e)
        {
            SetVisible(true);
            DateTime fromdate, todate;
            string date = "BÁO CÁO CHI TIẾT";
            String header = "";
            DataSet tbl = new DataSet();
            if (ra1NGAY.Checked)
            {                
                // In single-day mode the window is 24 hours from the chosen time. For example, day
                // D at 07:30 gives D 07:30 up to D+1 07:30.
                fromdate = new DateTime(NGAYDO.Value.Year, NGAYDO.Value.Month, NGAYDO.Value.Day, GIODO.Value.Hour,GIODO.Value.Minute, 0);
                todate = new DateTime(NGAYDO.Value.AddDays(1).Year, NGAYDO.Value.AddDays(1).Month, NGAYDO.Value.AddDays(1).Day, GIODO.Value.Hour, GIODO.Value.Minute, 0);
                // The report is fetched before the save dialog is shown, so the query still runs
                // if the user cancels. The shift value comes from the getca field, not from
                // getCa().
                tbl = CarProcess.getReportDetails(fromdate, todate, getca, "", "");
                header = "NGÀY " + NGAYDO.Value.ToString("dd/MM/yyyy") + GIODO.Value.ToString(" HH:mm");
            }
            else 
            {
                fromdate = new DateTime(NGAYBD.Value.Year, NGAYBD.Value.Month, NGAYBD.Value.Day, GIOBD.Value.Hour, GIOBD.Value.Minute, 0);
                todate = new DateTime(NGAYKT.Value.Year, NGAYKT.Value.Month, NGAYKT.Value.Day, GIOKT.Value.Hour, GIOKT.Value.Minute, 0);
                tbl = CarProcess.getReportDetails(fromdate, todate, getca, "", "");
                header = "TỪ " + NGAYBD.Value.ToString("dd/MM/yyyy ") + GIOBD.Value.ToString("HH:mm") + " ĐẾN" + NGAYKT.Value.ToString("dd/MM/yyyy ") + GIOKT.Value.ToString("HH:mm");
            }

            // loại hình
            int type = 0;
            // Report type code: 0 for rbTatCa, 1 for rbVeThang, and 2 when neither is checked.
            if (rbTatCa.Checked)
                type = 0;
            else if (rbVeThang.Checked)
                type = 1;
            else
                type = 2;

            //Create Save File Dialog
            saveFileDialog1.FileName = "Báo cáo chi tiết " + fromdate.ToString("dd-MM-yyyy ") + ".xlsx";
            saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            // With OverwritePrompt off, the user is not asked to confirm an existing file at the
            // chosen path.
            saveFileDialog1.OverwritePrompt = false;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string saveFileToEx;
                saveFileToEx = saveFileDialog1.FileName;
                try
                {
                    ExcelFileController.Excel_ThongKeCT(date, (header), saveFileToEx, tbl, type);
                    SetVisible(false);
                }
                catch (Exception ex)
                {
                    SetVisible(false);
                    MessageBox.Show("Couldn't create Excel file.\r\nException: " + ex.Message);
                    return;
                }
                // Starts a process on the saved path so the new workbook opens.
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo(saveFileToEx);
                prc.Start();
            }
            // This is also reached when the dialog is cancelled, so the SetVisible(true) at the
            // start is always undone.
            SetVisible(false);
        }

        void btExcelThuTienThang_Click(object sender, EventArgs e)
        {
            // The export runs on a new thread, so the UI stays responsive. The worker reads the
            // staff name through getCa, which marshals to the UI thread.
            Thread myThread1 = new Thread(new ThreadStart(pbtExcelThuTienThang));
            myThread1.Start();
        }

        


        /// <summary>
        /// Builds the monthly-ticket payment report for the chosen period and passes it to
        /// ExcelController.Excel_ThongKeCTVT with no file path. It uses the same single-day and
        /// range windows as btExcelChiTiet_Click.
        /// </summary>
        void pbtExcelThuTienThang()
        {
            SetVisible(true);
            DateTime fromdate, todate;
            string date = "BÁO CÁO CHI TIẾT TÌNH HÌNH THANH TOÁN VÉ THÁNG";
            string count="";
            
            DataSet tbl = new DataSet();
            if (ra1NGAY.Checked)
            {
                fromdate = new DateTime(NGAYDO.Value.Year, NGAYDO.Value.Month, NGAYDO.Value.Day, GIODO.Value.Hour, GIODO.Value.Minute, 0);
                todate = fromdate.AddDays(1);
               
                // When a staff entry is selected, its upper-cased name is appended to the title,
                // for example "... - NHÂN VIÊN : AN".
                if (getCa() != "") date += " - NHÂN VIÊN : " + getCa().ToUpper();
                count ="NGÀY " + NGAYDO.Value.ToString("dd/MM/yyyy")+ GIODO.Value.ToString(" HH:mm");
            }
            else
            {
                fromdate = new DateTime(NGAYBD.Value.Year, NGAYBD.Value.Month, NGAYBD.Value.Day, GIOBD.Value.Hour, GIOBD.Value.Minute, 0);
                todate = new DateTime(NGAYKT.Value.Year, NGAYKT.Value.Month, NGAYKT.Value.Day, GIOKT.Value.Hour, GIOKT.Value.Minute, 0);
               if (getCa() != "") date += " - NHÂN VIÊN : " + getCa().ToUpper();
               count = "TỪ " + NGAYBD.Value.ToString("dd/MM/yyyy ") + GIOBD.Value.ToString("HH:mm") + " ĐẾN" + NGAYKT.Value.ToString("dd/MM/yyyy ") + GIOKT.Value.ToString("HH:mm");
            }

            tbl = TicketMonthProcess.getReportDetailsVT(fromdate,todate);
            ExcelController.Excel_ThongKeCTVT(date, count, "", tbl);            
            SetVisible(false);
        }

        /// <summary>
        /// Calls pExcelTongQuat directly on the UI thread that raised the click. The save dialog is
        /// shown from there, unlike the two thread-started exports.
        /// </summary>
        void ExcelTongQuat_Click(object sender, EventArgs e)
        {
            pExcelTongQuat();
        }

        /// <summary>
        /// Returns cb_chonca.Text from any thread. When called off the UI thread, it re-invokes
        /// itself on the form's thread through the GetSetCa delegate and converts the boxed result
        /// with ToString.
        /// </summary>
        String getCa()
        {
            if (cb_chonca.InvokeRequired || cb_chonca.InvokeRequired)
            {
                GetSetCa method = new GetSetCa(getCa);
                return this.Invoke(method).ToString();
            }
            else
            {
                return cb_chonca.Text;
            }
        }

        /// <summary>
        /// Same marshalling pattern as getCa, for cb_loaiXe.Text.
        /// </summary>
        String getloaiXe()
        {
            if (cb_loaiXe.InvokeRequired || cb_loaiXe.InvokeRequired)
            {
                GetSetCa method = new GetSetCa(getloaiXe);
                return this.Invoke(method).ToString();
            }
            else
            {
                return cb_loaiXe.Text;
            }
        }

        /// <summary>
        /// Same marshalling pattern, for the log search text txtTimKiemNK.
        /// </summary>
        String getTimKiemNK()
        {
            if (txtTimKiemNK.InvokeRequired || txtTimKiemNK.InvokeRequired)
            {
                GetSetCa method = new GetSetCa(getTimKiemNK);
                return this.Invoke(method).ToString();
            }
            else
            {
                return txtTimKiemNK.Text;
            }
        }

        /// <summary>
        /// Same marshalling pattern, for tbNKTim.Text.
        /// </summary>
        String getTimKiemNKHT()
        {
            if (tbNKTim.InvokeRequired || tbNKTim.InvokeRequired)
            {
                GetSetCa method = new GetSetCa(getTimKiemNKHT);
                return this.Invoke(method).ToString();
            }
            else
            {
                return tbNKTim.Text;
            }
        }

        /// <summary>
        /// Same marshalling pattern, for cb_LoaiThaoTac.Text.
        /// </summary>
        String getLoaiThaoTac()
        {
            if (cb_LoaiThaoTac.InvokeRequired || cb_LoaiThaoTac.InvokeRequired)
            {
                GetSetCa method = new GetSetCa(getLoaiThaoTac);
                return this.Invoke(method).ToString();
            }
            else
            {
                return cb_LoaiThaoTac.Text;
            }
        }

        /// <summary>
        /// Same marshalling pattern, for cbNKThaoTac.Text.
        /// </summary>
        String getLoaiThaoTacHT()
        {
            if (cbNKThaoTac.InvokeRequired || cbNKThaoTac.InvokeRequired)
            {
                GetSetCa method = new GetSetCa(getLoaiThaoTacHT);
                return this.Invoke(method).ToString();
            }
            else
            {
                return cbNKThaoTac.Text;
            }
        }

        /// <summary>
        /// Writes the summary revenue workbook from the table shown in gridViewThongKe plus
        /// monthly-ticket takings for the same period. Nothing is exported while the grid has no
        /// DataSource.
        /// </summary>
        void pExcelTongQuat()
        {            
            SetVisible(true);
            if (gridViewThongKe.DataSource != null)
            {
                string date = "BÁO CÁO TỔNG QUÁT DOANH THU";
                string count = "";
                DateTime fromdate = DateTime.MinValue;
                DateTime todate = DateTime.MinValue;
                if (ra1NGAY.Checked)
                {
                    count = "NGÀY " + NGAYDO.Value.ToString("dd/MM/yyyy")+ GIODO.Value.ToString(" HH:mm");
                    fromdate = new DateTime(NGAYDO.Value.Year, NGAYDO.Value.Month, NGAYDO.Value.Day, GIODO.Value.Hour, GIODO.Value.Minute, 0);
                    todate = fromdate.AddDays(1);
                }
                else
                {
                    count = "TỪ " + NGAYBD.Value.ToString("dd/MM/yyyy ") + GIOBD.Value.ToString("HH:mm") + " ĐẾN" + NGAYKT.Value.ToString("dd/MM/yyyy ") + GIOKT.Value.ToString("HH:mm");
                    fromdate = new DateTime(NGAYBD.Value.Year, NGAYBD.Value.Month, NGAYBD.Value.Day, GIOBD.Value.Hour, GIOBD.Value.Minute, 0);
                    todate = new DateTime(NGAYKT.Value.Year, NGAYKT.Value.Month, NGAYKT.Value.Day, GIOKT.Value.Hour, GIOKT.Value.Minute, 0);
                }
                
                
                //Create Save File Dialog
                saveFileDialog1.FileName = "Báo cáo tổng quát ngày " + fromdate.ToString("dd-MM-yyyy") + ".xlsx";
                saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.OverwritePrompt = false;
                // Cancelling the dialog hides the SetVisible state and returns before any query
                // runs.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    SetVisible(false);
                    return;
                }

                string saveFileToEx;
                saveFileToEx = saveFileDialog1.FileName;
                // thống kê tổng quát
                DataSet tblB = TicketMonthProcess.getTienThuVT(fromdate, todate);

                DataSet tbl = new DataSet();
                // The grid's DataSource must be a DataTable here; otherwise the cast throws, and
                // this line is outside the try. Copy is needed because a DataTable that already
                // belongs to a DataSet cannot be added to another one.
                tbl.Tables.Add(((DataTable)gridViewThongKe.DataSource).Copy());

                try
                {
                    // Any failure while writing the workbook shows a message and skips opening the
                    // file.
                    ExcelFileController.Excel_ThongKeTQ(date, count, tbl, tblB, saveFileToEx);
                }
                catch
                {
                    MessageBox.Show("Tạo file excel thất bại");
                    SetVisible(false);
                    return;
                }
                Process prc = new Process();
                prc.StartInfo = new ProcessStartInfo(saveFileToEx);
                prc.Start();
            }
            SetVisible(false);
        }

        /// <summary>
        /// Runs the log export on a new thread. The worker gets its filter text through the
        /// Invoke-based getters.
        /// </summary>
        void btXualExcelNhatKy_Click(object sender, EventArgs e)
        {
            Thread myThread1 = new Thread(new ThreadStart(pbtXualExcelNhatKy));
            myThread1.Start();
        }

       

        /// <summary>
        /// Exports the monthly-ticket log shown in gvHeThong_XemThongTin, with a header of the log
        /// date range (dates only) and a filter summary line.
        /// </summary>
        void pbtXualExcelNhatKy()
        {
            SetVisible(true);
            if (gvHeThong_XemThongTin.DataSource != null)
            {
                string date = "EXCEL CHI TIẾT NHẬT KÝ VÉ THÁNG";
                string count = "";
                string where = "";

                count = "TỪ " + NK_NgayBD.Value.ToString("dd/MM/yyyy ") + " ĐẾN" + NK_NgayKT.Value.ToString("dd/MM/yyyy ");
                where = getTimKiemNK() + " - " + getLoaiThaoTac()+ " - " + getloaiXe();
                ExcelController.Excel_ThongKeNhatky(date, count, where,(DataTable)gvHeThong_XemThongTin.DataSource);     
            }
            SetVisible(false);
        }


        
        

        /// <summary>
        /// Opening the revenue tab resets both ends of the range to the current date and time.
        /// </summary>
        void tab_TKeDoanhThu_Click(object sender, EventArgs e)
        {
            NGAYBD.Value = DateTime.Now;
            NGAYKT.Value = DateTime.Now;
        }

        /// <summary>
        /// Copies the first selected monthly-ticket row into the edit fields and loads its stored
        /// picture.
        /// </summary>
        private void bidingQLTT()
        {

            if (gridViewQLTT.SelectedRows.Count > 0)
            {
                try
                {
                    DataGridViewRow grv = gridViewQLTT.SelectedRows[0];
                    // If DataBoundItem is not a DataRowView, Row dereferences null and the outer
                    // catch leaves the fields unchanged.
                    DataRow rowchosed = (grv.DataBoundItem as DataRowView).Row;
                    tbCSVT_STT.Text = rowchosed["Stt"].ToString();
                    tbCSVT_BS.Text = rowchosed["digit"].ToString();
                    tbCSVT_TKH.Text = rowchosed["tenkh"].ToString();
                    tbCSVT_CMND.Text = rowchosed["cmnd"].ToString();
                    tbCSVT_Congty.Text = rowchosed["company"].ToString();
                    tbCSVT_Email.Text = rowchosed["email"].ToString();
                    tbCSVT_DC.Text = rowchosed["address"].ToString();
                    tbCSVT_NH.Text = rowchosed["carkind"].ToString();
                    tbCSVT_LX.Text = rowchosed["partName"].ToString();
                    // A DBNull date throws on the cast, and the outer catch then leaves note,
                    // amount, paid amount and picture holding the previous row's values.
                    tbCSVT_NDK.Value = (DateTime)rowchosed["dateStart"];
                    tbCSVT_NHH.Value = (DateTime)rowchosed["dateEnd"];
                   
                    tbCSVT_GC.Text = rowchosed["note"].ToString();
                    tbCSVT_PDX.Text = rowchosed["amount"].ToString();
                    tbCSVTDaThu.Text = rowchosed["ChargesAmount"].ToString();
                    try
                    {
                        // The Images column holds the key used to load the picture from the
                        // "HinhVeThang" store. An empty key, or any load failure, clears the
                        // picture.
                        if (rowchosed["Images"].ToString() != "")
                            tbCSVT_Images.Image = (Image)SaveDb.ShowTicketImages("HinhVeThang", rowchosed["Images"].ToString());
                        else
                            tbCSVT_Images.Image = null;
                    }
                    catch
                    {
                        tbCSVT_Images.Image = null;
                    }

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Applies the search box as a RowFilter on tblDSVeThang. The grid is bound to the table
        /// itself, whose binding list is its DefaultView, so the filter controls which rows the
        /// grid shows.
        /// </summary>
        private void selectedTextChanged()
        {
            if (tbCSVT_TIM.Text == "")
            {
                tblDSVeThang.DefaultView.RowFilter = "";
                gridViewQLTT.AutoGenerateColumns = false;
                gridViewQLTT.DataSource = tblDSVeThang.DefaultView.Table;
            }
            else
                try
                {
                    int id = 0;
                    // Two escaped forms are built: tim doubles single quotes for the equality
                    // tests, and timLike goes through EscapeLikeValue for the LIKE patterns.
                    string tim = tbCSVT_TIM.Text.Replace("'", "''");
                    string timLike = EscapeLikeValue(tbCSVT_TIM.Text);
                    // Text that parses as an integer also matches stt exactly. For example, "15"
                    // matches stt = '15' as well as any id, company, address, name, plate or note
                    // containing or equal to 15.
                    if (!int.TryParse(tbCSVT_TIM.Text, out id))
                        tblDSVeThang.DefaultView.RowFilter = "id= '" + tim + "'  or company like '%" + timLike + "%'  or address like '%" + timLike + "%' or tenkh like '%" + timLike + "%'" +
                            "  or digit like '%" + timLike + "%'" +
                            "  or note like '%" + timLike + "%'";
                    else
                        tblDSVeThang.DefaultView.RowFilter = "id= '" + tim + "'" +
                            "   or company like '%" + timLike + "%'" +
                            "  or stt='" + tim + "' or address like '%" + timLike + "%' or tenkh like '%" + timLike + "%' " +
                            "   or digit like '%" + timLike + "%'" +
                            "  or note like '%" + timLike + "%'";

                    gridViewQLTT.AutoGenerateColumns = false;
                    gridViewQLTT.DataSource = tblDSVeThang.DefaultView.Table;
                }
                catch
                {
                }
        }

        /// <summary>
        /// A two-state button. The first click unlocks the edit panel and locks the grid; the
        /// second click saves, either as a batch update of one column over all selected rows or as
        /// a full update of one ticket.
        /// </summary>
        void btCSVT_GN_Click(object sender, EventArgs e)
        {
            if (gridViewQLTT.SelectedRows.Count == 0) return;
            if (btCSVT_GN.Text == "CHỈNH SỬA")
            {
                groupPanel3.Enabled = true;
                gridViewQLTT.Enabled = false;
                btCSVT_GN.Text = "GHI NHẬN";
            }
            else
            {

                // The code is 0 for invalid input or no detected change, 1 for a single-ticket
                // change, and 2, 3 or 4 for a company, address or note change across several rows.
                // With 0 the panel stays in edit mode.
                int hienTienXeThangA = checkChinhSuaVeThang();

                if (hienTienXeThangA == 0)
                    MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                else
                {
                    DataGridViewRow grv = gridViewQLTT.SelectedRows[0];
                    DataRow databyrow = (grv.DataBoundItem as DataRowView).Row;
                    // checkChinhSuaVeThang returns 1 only when exactly one row is selected, so a
                    // multi-row save always takes the batch branch below.
                    if (gridViewQLTT.SelectedRows.Count > 1)
                    {
                        if (hienTienXeThangA == 0 || hienTienXeThangA == 1)
                        {
                            //chỉ sửa thông tin từng vé
                        }
                        else
                        {
                            // The batch is one string of UPDATE statements, one per selected row
                            // and keyed by rowid. Each statement sets only the single column
                            // chosen by the code, with quotes doubled.
                            String a = "";
                            foreach (DataGridViewRow item in gridViewQLTT.SelectedRows)
                            {
                                DataRow datatemp = (item.DataBoundItem as DataRowView).Row;
                                a += " update ticketmonth set ";
                                if (hienTienXeThangA == 2)
                                    a += " company='" + tbCSVT_Congty.Text.Replace("'", "''") + "' ";
                                else if (hienTienXeThangA == 3)
                                    a += " address='" + tbCSVT_DC.Text.Replace("'", "''") + "' ";
                                else if (hienTienXeThangA == 4)
                                    a += " note='" + tbCSVT_GC.Text.Replace("'", "''") + "' ";

                                a += " where rowid=" + datatemp["rowid"].ToString() + "\n";
                            }
                            // The list is reloaded and re-filtered only when the batch reports
                            // affected rows. The panel leaves edit mode whether or not the update
                            // succeeded.
                            if (UsingSql.Proccess(a) > 0)
                            {
                                loadriQuanlyVeThang(sender, e);
                                selectedTextChanged();
                                MessageBox.Show("Đã cập nhật");
                            }

                            groupPanel3.Enabled = false;
                            gridViewQLTT.Enabled = true;
                            SuaHinh = false;
                            btCSVT_GN.Text = "CHỈNH SỬA";
                            return;
                        }
                    }
                    // sửa một vé
                    TicketMonthProcess ticketMonthProcess = new TicketMonthProcess();
                    
                    // The ticket is rebuilt from the edit fields. Id and rowid come from the
                    // selected row, and IdPart uses the vehicle combo's SelectedValue.
                    ticketMonthProcess.ticketMonth.Stt = tbCSVT_STT.Text;
                    ticketMonthProcess.ticketMonth.Id = databyrow["id"].ToString();
                    ticketMonthProcess.ticketMonth.Digit = tbCSVT_BS.Text;
                    ticketMonthProcess.ticketMonth.TenKH = tbCSVT_TKH.Text;
                    ticketMonthProcess.ticketMonth.CMND = tbCSVT_CMND.Text;
                    ticketMonthProcess.ticketMonth.Company = tbCSVT_Congty.Text;
                    ticketMonthProcess.ticketMonth.Email = tbCSVT_Email.Text;
                    ticketMonthProcess.ticketMonth.Address = tbCSVT_DC.Text;
                    ticketMonthProcess.ticketMonth.CarKind = tbCSVT_NH.Text;
                    ticketMonthProcess.ticketMonth.IdPart = tbCSVT_LX.SelectedValue.ToString();
                    ticketMonthProcess.ticketMonth.DateStart = tbCSVT_NDK.Value;
                    ticketMonthProcess.ticketMonth.DateEnd = tbCSVT_NHH.Value;
                    ticketMonthProcess.ticketMonth.Note = tbCSVT_GC.Text;
                    ticketMonthProcess.ticketMonth.Amount = tbCSVT_PDX.Text;
                    ticketMonthProcess.ticketMonth.ChargesAmount = tbCSVTDaThu.Text;
                    ticketMonthProcess.ticketMonth.Account = nhanvien.NameUser;
                    // The picture is stored under the ticket id, so the image key always equals
                    // Id.
                    ticketMonthProcess.ticketMonth.Images = ticketMonthProcess.ticketMonth.Id;
                    // Unlike checkChinhSuaVeThang, which rejects only start after end, this also
                    // rejects equal start and end. The panel stays in edit mode so the user can
                    // correct the dates.
                    if (ticketMonthProcess.ticketMonth.DateStart >= ticketMonthProcess.ticketMonth.DateEnd)
                    {
                        MessageBox.Show(this, "Thời gian BD lớn hơn thời gian KT");
                        return;
                    }
                    else
                    {
                        if (SuaHinh)
                        {
                            if (tbCSVT_Images.Image != null)
                            {
                                // The picture is cloned, so the saver receives a separate Bitmap
                                // from the one the PictureBox displays.
                                Bitmap map = (Bitmap)tbCSVT_Images.Image;
                                map = (Bitmap)(map.Clone());
                                SaveDb.SaveTicketImages("HinhVeThang", ticketMonthProcess.ticketMonth.Images, map);
                            }
                        }
                        // updateVeThang returns the refreshed row, or null on failure.
                        databyrow = ticketMonthProcess.updateVeThang(databyrow["rowid"].ToString(), nhanvien.NameUser);
                        if (databyrow != null)
                        {
                            // The old copy is found by id and replaced with ImportRow, which
                            // appends, so the edited ticket moves to the end of the table. Select
                            // throws if no row has that id.
                            DataRow row = tblDSVeThang.Select("id='" + databyrow["id"].ToString() + "'")[0];
                            tblDSVeThang.Rows.Remove(row);
                            tblDSVeThang.ImportRow(databyrow);
                            gridViewQLTT.AutoGenerateColumns = false;
                            resetVeThang();
                            gridViewQLTT.DataSource = tblDSVeThang;
                        }
                        else
                            MessageBox.Show(this, "Cập nhật thất bại");
                        groupPanel3.Enabled = false;
                        gridViewQLTT.Enabled = true;
                        SuaHinh = false;
                        btCSVT_GN.Text = "CHỈNH SỬA";
                    }
                }
            }
        }
      

        /// <summary>
        /// Leaves edit mode without saving and drops any pending picture change flagged by SuaHinh.
        /// </summary>
        void btCSVT_HUY_Click(object sender, EventArgs e)
        {
            groupPanel3.Enabled = false;
            gridViewQLTT.Enabled = true;
            SuaHinh = false; 
            btCSVT_GN.Text = "CHỈNH SỬA";
        }

        /// <summary>
        /// A card code is looked up only when it is exactly 8 characters. Other lengths leave the
        /// fields from the last lookup untouched.
        /// </summary>
        private void tbTVT_MT_TextChanged(object sender, EventArgs e)
        {
            if (tbTVT_MT.Text.Length == 8)
            {
                DataTable tbl = SmartCardProcess.getSmartCard(tbTVT_MT.Text);
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    tbTVT_STT.Text = tbl.Rows[0]["identify"].ToString();
                    tbTVT_PDX.Text = tbl.Rows[0]["amount"].ToString();
                    tbTVT_LX.Text = tbl.Rows[0]["name"].ToString();
                    // The combo gets both the type name as text and the type as SelectedValue.
                    tbTVT_LX.SelectedValue = tbl.Rows[0]["type"];
                }
                else
                {
                    tbTVT_STT.Text = "";
                    tbTVT_PDX.Text = "";
                    tbTVT_LX.Refresh();
                }
            }
        }

        /// <summary>
        /// Valid for adding a ticket when a card code and plate are present and the start date is
        /// not after the end date. Equal dates pass.
        /// </summary>
        bool checkThemVeThang()
        {
            if (tbTVT_MT.Text.Length <= 0) return false;
            else if (tbTVT_BS.Text == "") return false;
            else if (tbTVT_NDK.Value > tbTVT_NHH.Value) return false;
            else return true;
        }

        /// <summary>
        /// Classifies the pending edit against the first selected row only. Empty plate, start
        /// after end, or no selection gives 0.
        /// </summary>
        int checkChinhSuaVeThang()
        {
            if (tbCSVT_BS.Text == "") return 0;
            else if (tbCSVT_NDK.Value > tbCSVT_NHH.Value) return 0;
            else if (gridViewQLTT.SelectedRows.Count == 0) return 0;
            else
            {
                DataGridViewRow grv = gridViewQLTT.SelectedRows[0];
                DataRow databyrow = null;
                if (grv != null)
                    databyrow = (grv.DataBoundItem as DataRowView).Row;

                if (databyrow != null)
                {
                    if (gridViewQLTT.SelectedRows.Count == 1)
                    {
                        // Single selection returns 1 on the first field that differs, or when the
                        // picture was changed. Note and paid amount are not compared, so changing
                        // only those yields 0.
                        if (tbCSVT_STT.Text != databyrow["stt"].ToString()) return 1;
                        if (tbCSVT_BS.Text != databyrow["digit"].ToString()) return 1;
                        if (tbCSVT_TKH.Text != databyrow["tenkh"].ToString()) return 1;
                        if (tbCSVT_CMND.Text != databyrow["CMND"].ToString()) return 1;
                        if (tbCSVT_Congty.Text != databyrow["company"].ToString()) return 1;
                        if (tbCSVT_Email.Text != databyrow["email"].ToString()) return 1;
                        if (tbCSVT_DC.Text != databyrow["address"].ToString()) return 1;
                        if (tbCSVT_NH.Text != databyrow["carkind"].ToString()) return 1;
                        if (tbCSVT_LX.Text != databyrow["partName"].ToString()) return 1;
                        // Both sides are formatted with fixed time text, so only the calendar day
                        // counts. Two values on the same day at different times compare equal.
                        if (tbCSVT_NDK.Value.ToString("yyyy-MM-dd 00:00:00") != ((DateTime)databyrow["dateStart"]).ToString("yyyy-MM-dd 00:00:00")) return 1;
                        if (tbCSVT_NHH.Value.ToString("yyyy-MM-dd 23:59:59") != ((DateTime)databyrow["dateEnd"]).ToString("yyyy-MM-dd 23:59:59")) return 1;
                        if (tbCSVT_PDX.Text != databyrow["amount"].ToString()) return 1;
                        if (SuaHinh) return 1;
                    }
                    else if (gridViewQLTT.SelectedRows.Count > 1)
                    {

                        // For multiple selections the checks run in order, company then address
                        // then note. If company and address both changed, only 2 is returned, and
                        // only company is batch-updated.
                        if (tbCSVT_Congty.Text != databyrow["company"].ToString()) return 2;
                        if (tbCSVT_DC.Text != databyrow["address"].ToString()) return 3;
                        if (tbCSVT_GC.Text != databyrow["note"].ToString()) return 4;
                    }
                }
            }
            // Reached when nothing compared differs, so "no change" and invalid input share the
            // code 0.
            return 0;
        }


    }

}
