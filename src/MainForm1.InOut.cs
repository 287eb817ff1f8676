/*
 * Handles the search, report and export actions of a parking form. Handlers read the date, time
 * and filter controls, turn them into range strings and SQL filter fragments, and pass them to
 * CarProcess, SmartCardProcess and TicketMonthProcess queries whose tables are bound to grids.
 * Selecting a row loads its photos and fills PrintController.car, and the row actions mark lost
 * cards, delete open entries or activate tickets, then update or re-query the grid. Exports first
 * fill the shared DataExcel set and set the timestart/timeend fields, then start a thread that
 * writes the workbook. The getTime* helpers must run before an export reads those fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Net.Http;
using DevComponents.DotNetBar;
using LorveLio.C.Controller;
using System.Data;
using System.Threading;
using System.Drawing;
using LorveLio.C.Other;
using LorveLio.C.Other.Printer;
using System.Collections.Generic;
using System.Threading;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {

        /// <summary>
        /// Reads four text boxes into the shared SetCard settings. int.TryParse leaves 0 when
        /// parsing fails, so empty or non-numeric text such as "abc" is saved as "0". Each value is
        /// stored back as a string.
        /// </summary>
        private void btLuuTLVR_Click(object sender, EventArgs e)
        {
            SetCard sc = SetCardProcess.getSetCard();
            int n = 0;
            int.TryParse(tbSucChua.Text, out n);
            sc.TotalSpace = n.ToString();
            int m = 0;
            int.TryParse(tbSucChuaVT.Text, out m);
            sc.TicketSpace = m.ToString();
            int j = 0;
            int.TryParse(tbHanMucVT.Text, out j);
            sc.TicketLimit = j.ToString();
            int k = 0;
            int.TryParse(tbHanMucQD.Text, out k);
            sc.NightLitmit = k.ToString();
            // A confirmation appears only when updateSetCard returns true. A false result shows
            // nothing to the user.
            if (SetCardProcess.updateSetCard(sc, nhanvien))
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show("Cập nhật thành công");
                }));
        }







        /// <summary>
        /// Loads the company list for the monthly-ticket search tab. Display and value both use the
        /// "company" column. Clearing Text afterwards leaves no company preselected, and both date
        /// pickers are reset to the current date.
        /// </summary>
        private void TabTraCuuRaVaoVT_Click(object sender, EventArgs e)
        {
            DataTable dTable = TicketMonthProcess.getTicketCty();
            cbCongTyVt.DataSource = dTable;
            cbCongTyVt.DisplayMember = "company";
            cbCongTyVt.ValueMember = "company";
            cbCongTyVt.Text = "";
            NgayVaoVT.Value = DateTime.Now;
            NgayRaVT.Value = DateTime.Now;
        }
        /// <summary>
        /// Joins the day from one picker with the hour and minute from another and sets seconds to
        /// 0. For example, a time picker showing 14:37:52 contributes 14:37:00. It also writes the
        /// shared timestart field, which getTimeStartVR writes too, so the later export labels use
        /// whichever of the two ran last.
        /// </summary>
        private DateTime getTimeStartChange()
        {
            timestart = new DateTime(dtpNgayVao.Value.Year, dtpNgayVao.Value.Month, dtpNgayVao.Value.Day, dtpGioVao.Value.Hour, dtpGioVao.Value.Minute, 0);
            return timestart;
        }

        private DateTime getTimeEndChange()
        {
            timeend = new DateTime(dtpNgayRa.Value.Year, dtpNgayRa.Value.Month, dtpNgayRa.Value.Day, dtpGioRa.Value.Hour, dtpGioRa.Value.Minute, 0);
            return timeend;
        }
        /// <summary>
        /// Same date-plus-time join for the in/out search tab. btDSMatThe_Click calls it before
        /// starting an export so that timestart holds the range the Excel methods print.
        /// </summary>
        private DateTime getTimeStartVR()
        {
            timestart = new DateTime(NgayVao.Value.Year, NgayVao.Value.Month, NgayVao.Value.Day, GioVao.Value.Hour, GioVao.Value.Minute, 0);
            return timestart;
        }

        private DateTime getTimeEndVR()
        {
            timeend = new DateTime(NgayRa.Value.Year, NgayRa.Value.Month, NgayRa.Value.Day, GioRa.Value.Hour, GioRa.Value.Minute, 0);
            return timeend;
        }
        /// <summary>
        /// The monthly-ticket tab writes its own timestartvt/timeendvt fields, so its searches
        /// leave the timestart/timeend range used by the other exports unchanged.
        /// </summary>
        private DateTime getTimeStartVRVT()
        {
            timestartvt = new DateTime(NgayVaoVT.Value.Year, NgayVaoVT.Value.Month, NgayVaoVT.Value.Day, GioVaoVT.Value.Hour, GioVaoVT.Value.Minute, 0);
            return timestartvt;
        }
        private DateTime getTimeEndVRVT()
        {
            timeendvt = new DateTime(NgayRaVT.Value.Year, NgayRaVT.Value.Month, NgayRaVT.Value.Day, GioRaVT.Value.Hour, GioRaVT.Value.Minute, 0);
            return timeendvt;
        }

        /// <summary>
        /// Returns either an empty string (no filter) or a fragment starting with " and " that the
        /// CarProcess queries receive. The "tất cả" choice is matched after ToLower, so any casing
        /// of it means no filter. Single quotes are doubled so they stay inside the SQL literal,
        /// turning a'b into a''b.
        /// </summary>
        private string getIdInVR()
        {
            string strIdIn = "";
            if (cb_nhanvienV.Text.ToLower()== "tất cả")
                strIdIn = "";
            else
                strIdIn = " and idin = '" + cb_nhanvienV.Text.Replace("'", "''") + "'";
            return strIdIn;
        }

        /// <summary>
        /// Same rule as getIdInVR, applied to the exit-staff combo and the idout column.
        /// </summary>
        private string getIdOutVR()
        {
            string strIdOut = "";
            if (cb_nhanvienR.Text.ToLower() == "tất cả")
                strIdOut = "";
            else
                strIdOut = " and idout = '" + cb_nhanvienR.Text.Replace("'", "''") + "'";
            return strIdOut;
        }

        /// <summary>
        /// Unlike the staff filters, this one takes SelectedValue rather than the shown text. A
        /// selected item is therefore expected whenever the text is not the "tất cả" choice.
        /// </summary>
        private string getIdPartChange()
        {
            string strIdpart = "";
            if (cbxLoaiXeChang.Text.ToLower() == "tất cả")
                strIdpart = "";
            else
                strIdpart = " and idpart = '" + cbxLoaiXeChang.SelectedValue.ToString().Replace("'", "''") + "'";
            return strIdpart;
        }

        /// <summary>
        /// Same as getIdPartChange but reads cbIDPart, the combo on the in/out search tab.
        /// </summary>
        private string getIdPart()
        {
            string strIdpart = "";
            if (cbIDPart.Text.ToLower() == "tất cả")
                strIdpart = "";
            else
                strIdpart = " and idpart = '" + cbIDPart.SelectedValue.ToString().Replace("'", "''") + "'";
            return strIdpart;
        }

        /// <summary>
        /// Runs the in/out search. The range is formatted as yyyy-MM-dd HH:mm:00, and the staff,
        /// vehicle-type, number, plate and barcode filters are passed through unchanged.
        /// </summary>
        private void butTim_Click(object sender, EventArgs e)
        {
            string batdau = getTimeStartVR().ToString("yyyy-MM-dd HH:mm:00");
            string ketthuc = getTimeEndVR().ToString("yyyy-MM-dd HH:mm:00");
            string IdInVR = getIdInVR();
            string IdOutVR = getIdOutVR();
            string IdPart = getIdPart();
            // With AutoGenerateColumns off, only the columns defined on the grid are shown. Extra
            // columns in the returned table stay hidden.
            GridViewV.AutoGenerateColumns = false;
            System.Data.DataTable dtable = new System.Data.DataTable();
            // The query type is chosen by exact match on the combo text. Any other text, including
            // empty, falls through to getXeVaoRa.
            switch (cbLoaiTruyVan.Text)
            {
                case "Xe đã ra":
                    dtable = CarProcess.getXeDaRa(batdau, ketthuc, IdInVR, IdOutVR, TBStt.Text, txtBienSo.Text, txtMaVach.Text, IdPart);
                    break;
                case "Xe chưa ra":
                    dtable = CarProcess.getXeChuaRa(batdau, ketthuc, IdInVR, IdOutVR, TBStt.Text, txtBienSo.Text, txtMaVach.Text, IdPart);
                    break;
                case "Xe mất thẻ":
                    dtable = CarProcess.getXeMaTthe(batdau, ketthuc, IdInVR, IdOutVR, TBStt.Text, txtBienSo.Text, txtMaVach.Text, IdPart);
                    break;
                default:
                    dtable = CarProcess.getXeVaoRa(batdau, ketthuc, IdInVR, IdOutVR, TBStt.Text, txtBienSo.Text, txtMaVach.Text, IdPart);
                    break;
            }
            // A null result leaves the previous results in the grid.
            if (dtable != null)
                GridViewV.DataSource = dtable;
        }

        /// <summary>
        /// Shows the photos of the selected row and prepares it for printing. The row must be bound
        /// to a DataRowView for the cast to work.
        /// </summary>
        private void GridViewV_SelectionChanged(object sender, EventArgs e)
        {
            if (GridViewV == null)
                return;
            if (GridViewV.SelectedRows.Count <= 0)
                return;
            DataGridViewRow dgr = GridViewV.SelectedRows[0];

            DataRow dataRow = (dgr.DataBoundItem as DataRowView).Row;

            Car car = new Car();
            car.TimeStart = (DateTime)dataRow["TimeStart"];

            
            // A DBNull TimeEnd turns into "" through ToString, so vehicles still inside keep
            // car.TimeEnd at its default value.
            if (dataRow["TimeEnd"].ToString() != "")
                car.TimeEnd = (DateTime)dataRow["TimeEnd"];
            car.Image = dataRow["Images"].ToString();
            car.Image2 = dataRow["Images2"].ToString();
            car.Image3 = dataRow["Images3"].ToString();

            car.Image4 = dataRow["Images4"].ToString();
            // Entry photos are looked up under "XeVao" with the entry date, and exit photos under
            // "XeRa" with the exit date, both as yyyy-MM-dd.
            pic1.Image = (System.Drawing.Image)SaveDb.ShowImage("XeVao", car.TimeStart.ToString("yyyy-MM-dd"), car.Image);
            pic2.Image = (System.Drawing.Image)SaveDb.ShowImage("XeVao", car.TimeStart.ToString("yyyy-MM-dd"), car.Image2);
            pic3.Image = (System.Drawing.Image)SaveDb.ShowImage("XeRa", car.TimeEnd.ToString("yyyy-MM-dd"), car.Image3);
            pic4.Image = (System.Drawing.Image)SaveDb.ShowImage("XeRa", car.TimeEnd.ToString("yyyy-MM-dd"), car.Image4);
            // Only rows with an exit staff replace PrintController.car. Selecting a vehicle still
            // inside leaves the previously stored car in place.
            if (dataRow["IdOut"].ToString() != "")
            {
                car.Cost = dataRow["Cost"].ToString();
                // DataTable column lookup falls back to a case-insensitive match, so "idOut" and
                // "IdOut" name the same column.
                car.IdOut = dataRow["idOut"].ToString();
                car.Digit = dataRow["digit"].ToString();
                car.IdPart = dataRow["name"].ToString();
                PrintController.car = car;
            }
        }

        /// <summary>
        /// KeyData must equal the bare key, so Shift+P or Ctrl+Delete do not trigger these actions.
        /// </summary>
        private void GridViewV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.P)
            {
                // Prints whatever PrintController.car was last set to by
                // GridViewV_SelectionChanged.
                PrintController.Print_Info_Parking();
            }
            else if (e.KeyData == Keys.Delete)
            {
                if (GridViewV.SelectedRows.Count <= 0)
                    return;

                DataGridViewRow dgr = GridViewV.SelectedRows[0];

                DataRow dataRow = (dgr.DataBoundItem as DataRowView).Row;
                // Only entries with no exit time may be deleted, only by the user named admin (in
                // any casing), and only after confirmation.
                if (dataRow["timeend"].ToString() != "")
                    return;
                if (nhanvien.NameUser.ToLower() != "admin")
                    return;
                if (MessageBox.Show("Xóa xe rác ?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // On success the search runs again, so the grid is reloaded from the database
                    // rather than edited in place.
                    if (CarProcess.deleteRecycle(dataRow["id"].ToString(), dataRow["timestart"].ToString(), nhanvien.NameUser))
                        butTim_Click(sender,e);
                }
            }
        }

        private void GridViewV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // RowIndex -1 is the header row, which has no data row to color.
            if (e.RowIndex == -1)
                return;
            if (GridViewV == null || e.Value == null)
                return;
            // Any value other than "0" in the "mmatthe" column colors the whole row red. "0"
            // colors it blue.
            if (GridViewV.Columns[e.ColumnIndex].Name == "mmatthe" && e.Value != null)
            {
                if (e.Value.ToString().ToLower() != "0")
                    GridViewV.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                else
                    GridViewV.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
            }
        }


        /// <summary>
        /// Records a lost card for the selected row. The steps run in order: confirm, delete the
        /// card, compute and store the lost-card cost, and for monthly tickets also record the loss
        /// on the ticket. If a step fails, the later steps are skipped.
        /// </summary>
        private void btLuuMatThe_Click(object sender, EventArgs e)
        {
            if (GridViewV == null)
                return;
            if (GridViewV.SelectedRows.Count <= 0)
                return;
            DataGridViewRow dgr = GridViewV.SelectedRows[0];

            DataRow dataRow = (dgr.DataBoundItem as DataRowView).Row;
            if (MessageBox.Show(this, "Bạn có muốn lưu mất thẻ ?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            if (SmartCardProcess.deleteCard(dataRow["id"].ToString()))
            {
                // checkExist(false) loads the car state into cp before IdOut is set. setLuuMatThe
                // then returns the charged cost as a string, or "" on failure.
                CarProcess cp = new CarProcess(dataRow["id"].ToString(),this);
                cp.checkExist(false);
                cp.Car.IdOut = nhanvien.NameUser;
                string strLostCard = CarProcess.setLuuMatThe(cp);
                // The if/else-if below has no braces and belongs to this check, so an empty cost
                // skips every row update.
                if (strLostCard != "")
                    if (dataRow["idticketmonth"].ToString() == "" || MyServerConfig.serverConfigObj.TicketType == ("1"))
                    {
                        dataRow["matthe"] = SetCardProcess.getSetCard().LostCard.ToString();
                        // An open entry is closed in memory with the current time and user. An
                        // already closed entry keeps its original exit.
                        if (dataRow["Timeend"].ToString() == "")
                        {
                            dataRow["TimeEnd"] = DateTime.Now;
                            dataRow["idout"] = nhanvien.NameUser;
                        }

                        // The grid shows these DataRow edits at once, without a new query.
                        dataRow["cost"] = strLostCard;
                        MessageBox.Show(this, "Lưu mất thẻ thành công");
                    }
                    else if (TicketMonthProcess.setLuuMatTheThang(dataRow["id"].ToString(), nhanvien.NameUser))
                    {
                        dataRow["matthe"] = SetCardProcess.getSetCard().LostCard.ToString();
                        if (dataRow["Timeend"].ToString() == "")
                        {
                            dataRow["TimeEnd"] = DateTime.Now;
                            dataRow["idout"] = nhanvien.NameUser;
                        }

                        dataRow["cost"] = strLostCard;
                        MessageBox.Show(this, "Lưu mất thẻ thành công");
                    }


            }
        }

        /// <summary>
        /// Builds DataExcel for export. Table 0 is a copy of the table currently bound to
        /// GridViewV, and table 1 comes from the matching *Total query. Calling
        /// getTimeStartVR/getTimeEndVR first sets the timestart/timeend fields that the Excel
        /// methods print.
        /// </summary>
        private void btDSMatThe_Click(object sender, EventArgs e)
        {
            
            string batdau = getTimeStartVR().ToString("yyyy-MM-dd HH:mm:00");
            string ketthuc = getTimeEndVR().ToString("yyyy-MM-dd HH:mm:00");
            string IdInVR = getIdInVR();
            string IdOutVR = getIdOutVR();
            string IdPart = getIdPart();
            DataExcel = new System.Data.DataSet();
            // Returns when no search has run yet, before any thread starts.
            if (GridViewV.DataSource == null)
                return;
            DataExcel.Tables.Add(((System.Data.DataTable)GridViewV.DataSource).Copy());
            switch (cbLoaiTruyVan.Text)
            {
                case "Xe đã ra":
                    DataExcel.Tables.Add(CarProcess.getXeDaRaTotal(batdau, ketthuc, IdInVR, IdOutVR, TBStt.Text, txtBienSo.Text, txtMaVach.Text, IdPart));
                    // The export runs on a new thread in STA mode, because the save dialog it
                    // opens needs a single-threaded apartment.
                    Thread t1 = new Thread(Excel_XeDaRa);
                    t1.SetApartmentState(ApartmentState.STA);
                    t1.Start();
                    break;
                case "Xe chưa ra":
                    DataExcel.Tables.Add(CarProcess.getXeChuaRaTotal(batdau, ketthuc, IdInVR, IdOutVR, TBStt.Text, txtBienSo.Text, txtMaVach.Text, IdPart));
                    Thread t2 = new Thread(Excel_XeChuaRa);
                    t2.SetApartmentState(ApartmentState.STA);
                    t2.Start();
                    break;
                case "Xe mất thẻ":
                    DataExcel.Tables.Add(CarProcess.getXeMaTtheTotal(batdau, ketthuc, IdInVR, IdOutVR, TBStt.Text, txtBienSo.Text, txtMaVach.Text, IdPart));
                    Thread t3 = new Thread(Excel_XeMatThe);
                    t3.SetApartmentState(ApartmentState.STA);
                    t3.Start();
                    break;
                default:
                    DataExcel.Tables.Add(CarProcess.getXeVaoRaTotal(batdau, ketthuc, IdInVR, IdOutVR, TBStt.Text, txtBienSo.Text, txtMaVach.Text, IdPart));
                    Thread t = new Thread(Excel_XeVaoRa);
                    t.SetApartmentState(ApartmentState.STA);
                    t.Start();
                    break;
            }
        }
        /// <summary>
        /// Asks for a target file name, writes the "Xe đã ra" workbook from DataExcel, and opens
        /// the file when it is done. The default name contains the start date as dd-MM-yyyy.
        /// </summary>
        [STAThread]
        private void Excel_XeDaRa()
        {
            saveFileDialog1.FileName = "Danh sách xe đã ra  " + timestart.ToString("dd-MM-yyyy") + ".xlsx";
            saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            // With OverwritePrompt off, choosing an existing file brings up no overwrite question.
            saveFileDialog1.OverwritePrompt = false;

            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            string file_name = saveFileDialog1.FileName;
            try
            {
                // SetVisible(true) and SetVisible(false) bracket the write, and the catch block
                // also calls SetVisible(false) before showing the error.
                SetVisible(true);
                ExcelFileController.Excel_XeDaRa(DataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"), file_name);
                SetVisible(false);
            }
            catch (Exception ex)
            {
                SetVisible(false);
                MessageBox.Show("Couldn't create Excel file.\r\nException: " + ex.Message);
                return;
            }
            // The file is opened only after a successful write. ProcessStartInfo with the file
            // path hands it to the program associated with its extension.
            System.Diagnostics.Process process2 = new System.Diagnostics.Process();
            process2.StartInfo = new System.Diagnostics.ProcessStartInfo(file_name);
            process2.Start();
        }
        /// <summary>
        /// Same dialog, write and open sequence as Excel_XeDaRa, but calls
        /// ExcelFileController.Excel_XeChuaRa.
        /// </summary>
        private void Excel_XeChuaRa()
        {
            saveFileDialog1.FileName = "Danh sách xe chưa ra " + timestart.ToString("dd-MM-yyyy") + ".xlsx";
            saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.OverwritePrompt = false;

            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            string file_name = saveFileDialog1.FileName;
            try
            {
                SetVisible(true);
                ExcelFileController.Excel_XeChuaRa(DataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"), file_name);
                SetVisible(false);
            }
            catch (Exception ex)
            {
                SetVisible(false);
                MessageBox.Show("Couldn't create Excel file.\r\nException: " + ex.Message);
                return;
            }
            System.Diagnostics.Process process2 = new System.Diagnostics.Process();
            process2.StartInfo = new System.Diagnostics.ProcessStartInfo(file_name);
            process2.Start();
        }

        /// <summary>
        /// Writes through ExcelController with DataExcel and the shared time range. No save dialog,
        /// error message or file opening happens here.
        /// </summary>
        private void Excel_XeQuaDem()
        {
            SetVisible(true);
            ExcelController.Excel_XeQuaDem(DataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"));
            SetVisible(false);
        }

        /// <summary>
        /// Same sequence as Excel_XeDaRa for the lost-card query, used when cbLoaiTruyVan is "Xe
        /// mất thẻ".
        /// </summary>
        private void Excel_XeMatThe()
        {
            saveFileDialog1.FileName = "Danh sách xe mất thẻ " + timestart.ToString("dd-MM-yyyy") + ".xlsx";
            saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.OverwritePrompt = false;

            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            string file_name = saveFileDialog1.FileName;
            try
            {
                SetVisible(true);
                ExcelFileController.Excel_XeMatThe(DataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"), file_name);
                SetVisible(false);
            }
            catch (Exception ex)
            {
                SetVisible(false);
                MessageBox.Show("Couldn't create Excel file.\r\nException: " + ex.Message);
                return;
            }
            System.Diagnostics.Process process2 = new System.Diagnostics.Process();
            process2.StartInfo = new System.Diagnostics.ProcessStartInfo(file_name);
            process2.Start();
        }

        /// <summary>
        /// Like Excel_XeQuaDem, and also passes the current user nhanvien to the report.
        /// </summary>
        private void Excel_XeSoDen() { SetVisible(true); ExcelController.Excel_XeSoDen(DataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"), nhanvien); SetVisible(false); }

        /// <summary>
        /// Default export for any query type not matched in btDSMatThe_Click. Writes with
        /// ExcelFileController.Excel_XeRaVao.
        /// </summary>
        private void Excel_XeVaoRa()
        {
            saveFileDialog1.FileName = "Danh sách xe ra vào " + timestart.ToString("dd-MM-yyyy") + ".xlsx";
            saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.OverwritePrompt = false;

            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            string file_name = saveFileDialog1.FileName;
            
            try
            {
                SetVisible(true);
                ExcelFileController.Excel_XeRaVao(DataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"), file_name);
                SetVisible(false);
            }
            catch (Exception ex)
            {
                SetVisible(false);
                MessageBox.Show("Couldn't create Excel file.\r\nException: " + ex.Message);
                return;
            }
            System.Diagnostics.Process process2 = new System.Diagnostics.Process();
            process2.StartInfo = new System.Diagnostics.ProcessStartInfo(file_name);
            process2.Start();
        }
       
        /// <summary>
        /// Monthly-ticket in/out search. It uses the VT date pickers, the TBStt text from the
        /// in/out tab, the plate box and the company combo text. A null result keeps the previous
        /// grid contents.
        /// </summary>
        private void btTimVT_Click(object sender, EventArgs e)
        {
            string batdau = getTimeStartVRVT().ToString("yyyy-MM-dd HH:mm:00");
            string ketthuc = getTimeEndVRVT().ToString("yyyy-MM-dd HH:mm:00");
            gridVaoRaVT.AutoGenerateColumns = false;
            System.Data.DataTable dtable = new System.Data.DataTable();
            dtable = CarProcess.getXeVaoRaVT(batdau, ketthuc, TBStt.Text, tbBienSoVt.Text, cbCongTyVt.Text);

            if (dtable != null)
                gridVaoRaVT.DataSource = dtable;
        }

        /// <summary>
        /// Starts the detail export on a new thread without setting an apartment state, since no
        /// dialog is opened on it.
        /// </summary>
        private void btXuatExcelVT_Click(object sender, EventArgs e)
        {
            Thread t = new System.Threading.Thread(pbtExcelChiTietVR);
            t.Start();
        }
        /// <summary>
        /// Builds a two-table set for the detail report. Table 0 is a copy of the monthly grid, and
        /// table 1 lists distinct companies from ticketmonth in alphabetical order next to a
        /// constant 1 column. Returns before any query when the grid has no data.
        /// </summary>
        private void pbtExcelChiTietVR()
        {
            string tieuDe = "BÁO CÁO CHI TIẾT VÉ THÁNG VÀO RA";
            // Calling the VT time helpers again rewrites timestartvt/timeendvt from the pickers'
            // current values. The header shows the dates as dd/MM/yy.
            string ngay = "Từ ngày : " + getTimeStartVRVT().ToString("dd/MM/yy") + "  " + "Đến ngày : " + getTimeEndVRVT().ToString("dd/MM/yy");
            string sDanhDau = "";
            System.Data.DataSet src = new System.Data.DataSet();
            if (gridVaoRaVT.DataSource == null)
                return;
            src.Tables.Add(((System.Data.DataTable)gridVaoRaVT.DataSource).Copy());
            string query = "select distinct  1,company from ticketmonth order by company";
            System.Data.DataTable dt = UsingSql.GetQuery(query);

            src.Tables.Add(dt);
            SetVisible(true);
            ExcelController.Excel_ThongKeCTVR(tieuDe, ngay, sDanhDau, src);
            SetVisible(false);
        }

        /// <summary>
        /// Hides the "mgia" column for users other than admin when IsSeeReport is "false" (in any
        /// casing) or "0". A null SetCard leaves the columns as they are, and nothing here makes
        /// the column visible again.
        /// </summary>
        private void tabTraCuuRaVao_Click(object sender, EventArgs e)
        {
            SetCard sc = SetCardProcess.getSetCard();
            if (sc == null)
                return;
            if (sc.IsSeeReport.ToLower() == "false" || sc.IsSeeReport == "0")
            {
                if (nhanvien.NameUser.ToLower() != "admin")
                {
                    GridViewV.Columns["mgia"].Visible = false;
                }
            }
        }

        private void tabControlTC_Click(object sender, EventArgs e)
        {
        }

        private void cbCongTyVt_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the ticket lookup for the typed card id in the tblKH field and binds it to
        /// gridKHT.
        /// </summary>
        private void btTimTheKH_Click(object sender, EventArgs e)
        {
            string cardid = tbtimTheKH.Text;
            gridKH.AutoGenerateColumns = false;
            tblKH = SmartCardProcess.getticketKH(cardid);
            gridKHT.DataSource = tblKH;
        }

        /// <summary>
        /// Colors the whole row red when the status is exactly "Đã khóa" and blue for any other
        /// status. The "gridNTC" column is formatted by ShortFormDateFormat.
        /// </summary>
        private void gridKHT_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (gridKHT.Columns[e.ColumnIndex].Name == "gridTT" && e.Value != null)
            {
                if (e.Value.ToString() == "Đã khóa")
                    gridKHT.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                else
                    gridKHT.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
            }
            if (gridKHT.Columns[e.ColumnIndex].Name == "gridNTC")
            {
                ShortFormDateFormat(e);
            }
        }

        /// <summary>
        /// Space flips the checkbox in column 0 of each selected row on its own. Null or "False"
        /// becomes true and anything else becomes false, so a mixed selection stays mixed.
        /// </summary>
        private void gridKHT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                if (gridKHT.SelectedRows.Count > 0)
                {
                    DataGridViewSelectedRowCollection selectedRows = gridKHT.SelectedRows;
                    foreach (DataGridViewRow dgr in selectedRows)
                    {
                        if (dgr.Cells[0].Value == null || dgr.Cells[0].Value.ToString() == "False")
                            dgr.Cells[0].Value = true;
                        else
                            dgr.Cells[0].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// Collects the id of every row whose column 0 is checked. A null value or "false" in any
        /// casing counts as unchecked.
        /// </summary>
        private void btKH_Click(object sender, EventArgs e)
        {
            if (gridKHT.DataSource != null && gridKHT.Rows.Count > 0)
            {
                List<string> listId = new List<string>();
                string ids = "";
                foreach (DataGridViewRow dgr in gridKHT.Rows)
                {
                    if (dgr.Cells[0].Value == null || dgr.Cells[0].Value.ToString().ToLower() == "false")
                        continue;
                    DataRow dr = (dgr.DataBoundItem as DataRowView).Row;
                    string id = dr["id"].ToString();
                    listId.Add(id);
                    ids += id + ",";
                }
                ids = ids + "-1";
                // kichhoatVe receives the list with the current user even when it is empty. The
                // search then runs again so the grid shows the updated ticket states.
                SmartCardProcess.kichhoatVe(listId, nhanvien.NameUser);
                btTimTheKH_Click(sender, e);
            }

        }

        /// <summary>
        /// When the configured Version is "R" in any casing, two entry photos are shown. Otherwise
        /// only the first one is loaded into pic01.
        /// </summary>
        private void GridViewR_SelectionChanged(object sender, EventArgs e)
        {
            if (GridViewR == null)
                return;
            if (GridViewR.SelectedRows.Count <= 0)
                return;
            DataGridViewRow dgr = GridViewR.SelectedRows[0];

            DataRow dataRow = (dgr.DataBoundItem as DataRowView).Row;

            Car car = new Car();
            car.TimeStart = (DateTime)dataRow["TimeStart"];
            if (MyServerConfig.serverConfigObj.Version.ToString().ToUpper() == ("R"))
            {
                car.Image = dataRow["Images"].ToString();
                car.Image2 = dataRow["Images2"].ToString();
                pic01.Image = (System.Drawing.Image)SaveDb.ShowImage("XeVao", car.TimeStart.ToString("yyyy-MM-dd"), car.Image);
                pic02.Image = (System.Drawing.Image)SaveDb.ShowImage("XeVao", car.TimeStart.ToString("yyyy-MM-dd"), car.Image2);
            }
            else
            {
                car.Image = dataRow["Images"].ToString();
                pic01.Image = (System.Drawing.Image)SaveDb.ShowImage("XeVao", car.TimeStart.ToString("yyyy-MM-dd"), car.Image);
            }
        }

        /// <summary>
        /// Each black-box button holds a folder path in its Tag. A missing folder shows a message.
        /// An existing one is logged first, with the machine name, user and current time, and then
        /// opened through Process.Start.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ButtonX b = (DevComponents.DotNetBar.ButtonX)sender;
            if (!Directory.Exists(b.Tag.ToString()))
            {
                MessageBox.Show("Đường dẫn không đúng");
            }
            else
            {
                LorveLio.C.Controller.Log logDB = new LorveLio.C.Controller.Log();
                logDB.loaiThaoTac = "Xem hộp đen";
                logDB.may = System.Environment.MachineName.ToString();
                logDB.nguoiXuLy = nhanvien.NameUser;
                logDB.ngayXuLy = DateTime.Now;
                logDB.thongTin = "Hôp đen : " + ((ButtonX)sender).Tag.ToString();
                LorveLio.C.Controller.LogProcess.insertLog(logDB);
                System.Diagnostics.Process.Start(((ButtonX)sender).Tag.ToString());
            }
        }

       /// <summary>
       /// Runs the shift-handover report on a new thread.
       /// </summary>
       private void btTinhHinhGiaoCa_Click(object sender, EventArgs e)
        {
            Thread t = new System.Threading.Thread(pbtExcelGiaoCa);
            t.Start();
        }
        /// <summary>
        /// Chooses the reporting range, fetches the dataset from getReportGiaoCa with the getca
        /// value, and writes it with Excel_ThongKeGIAOCA. When getca is not empty, the title gets
        /// its upper-cased text appended.
        /// </summary>
        private void pbtExcelGiaoCa()
        {
            SetVisible(true);
            string tieuDe = "BÁO CÁO TÌNH HÌNH GIAO CA";
            string ngay = "";
            System.Data.DataSet src = new System.Data.DataSet();
            DateTime d1;
            DateTime d2;
            // In single-day mode the range spans exactly one day from the chosen time. For
            // example, the 31st at 06:00 runs to the 1st of the next month at 06:00, because
            // AddDays handles the month rollover.
            if (ra1NGAY.Checked)
            {
                d1 = new DateTime(NGAYDO.Value.Year, NGAYDO.Value.Month, NGAYDO.Value.Day, GIODO.Value.Hour, GIODO.Value.Minute, 0);
                d2 = new DateTime((NGAYDO.Value.AddDays(1)).Year, (NGAYDO.Value.AddDays(1)).Month, (NGAYDO.Value.AddDays(1)).Day, GIODO.Value.Hour, GIODO.Value.Minute, 0);
                src = CarProcess.getReportGiaoCa(d1, d2, getca);
                if (getca != "")
                    tieuDe += " - NHÂN VIÊN : " + getca.ToUpper();
                ngay = "NGÀY " + NGAYDO.Value.ToString("dd/MM/yyyy") + GIODO.Value.ToString(" HH:mm");
            }
            else
            {
                // Range mode takes the start and end dates and times from separate pickers, with
                // seconds set to 0.
                d1 = new DateTime(NGAYBD.Value.Year, NGAYBD.Value.Month, NGAYBD.Value.Day, GIOBD.Value.Hour, GIOBD.Value.Minute, 0);
                d2 = new DateTime(NGAYKT.Value.Year, NGAYKT.Value.Month, NGAYKT.Value.Day, GIOKT.Value.Hour, GIOKT.Value.Minute, 0);
                src = CarProcess.getReportGiaoCa(d1, d2, getca);
                if (getca != "")
                    tieuDe += " - NHÂN VIÊN : " + getca.ToUpper();

                ngay = "TỪ " + NGAYBD.Value.ToString("dd/MM/yyyy ") + GIOBD.Value.ToString("HH:mm") + " ĐẾN" + NGAYKT.Value.ToString("dd/MM/yyyy ") + GIOKT.Value.ToString("HH:mm");
            }
            // rbTatCa gives 0, rbVeThang gives 1, and any other radio state gives 2.
            int iLoaiXe = 0;
            if (rbTatCa.Checked)
                iLoaiXe = 0;
            else if (rbVeThang.Checked)
                iLoaiXe = 1;
            else
                iLoaiXe = 2;
            ExcelController.Excel_ThongKeGIAOCA(tieuDe, ngay, "", src);
            SetVisible(false);
        }

        /// <summary>
        /// Same row coloring as GridViewV_CellFormatting, keyed on the "matthetienthu" column: any
        /// value other than "0" is red, otherwise blue.
        /// </summary>
        private void GridViewR_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex == -1)
                return;
            if (GridViewR == null || e.Value == null)
                return;
            if (GridViewR.Columns[e.ColumnIndex].Name == "matthetienthu" && e.Value != null)
            {
                if (e.Value.ToString().ToLower() != "0")
                    GridViewR.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                else
                    GridViewR.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
            }
        }

        /// <summary>
        /// Updates the lost-card charge of the selected row after confirmation. XRGia.Text is
        /// passed for two of the arguments.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            if (GridViewR.SelectedRows.Count > 0)
            {
                if (MessageBox.Show(this, "Cập nhật tiền thẻ mất ? \n", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                DataGridViewRow dgr = GridViewR.SelectedRows[0];

                DataRow dataRow = (dgr.DataBoundItem as DataRowView).Row;
                string id = dataRow["id"].ToString();
                string digit = dataRow["digit"].ToString();
                DateTime time;
                // If timeStart cannot be parsed, TryParse leaves time at DateTime.MinValue.
                DateTime.TryParse(dataRow["timeStart"].ToString(), out time);
                 DataRow dr=  CarProcess.updateCostLostCar(id, digit, XRGia.Text, time, XRGia.Text, XRNote.Text, nhanvien.NameUser);
                 if (dr != null)
                 {
                     // Cell 8 is chosen by position, so reordering the grid's columns changes
                     // which cell is reset to "0".
                     dgr.Cells[8].Value = "0";
                     MessageBox.Show(this, "Cập nhật thành công");
                 }
            }
        }

        /// <summary>
        /// Copies the slider's current value into the label each time it changes.
        /// </summary>
        private void sLuotCKLT_ValueChanged(object sender, EventArgs e)
        {
            labelX118.Text = sLuotCKLT.Value.ToString();
        }

    }

}
