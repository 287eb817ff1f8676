/*
 * Event handlers for the partial MainForm1 that move TicketMonthProcess and SmartCardProcess data
 * between Excel files, the process layer and several grids. Excel imports and delete-imports share
 * one pattern. A click handler shows the busy state through SetVisible and lets the user pick a
 * file with the shared file dialog. It then starts a worker thread that reads file.FileName, calls
 * the process layer, writes a Log entry, reloads tblDSVeThang and starts viewGridViewQLTT on yet
 * another thread. Results come back through the errorTicketmonth field, which the worker shows at
 * its end. Other handlers keep the card-number and card-ID boxes in step under the dongBoTheVT
 * guard, correct plates read by AnprManager, and add, edit or delete ChoTrong rows, with each grid
 * updated only after the process layer reports success.
 */
using System;
using System.Linq;
using System.Data;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;

using LorveLio.C;
using LorveLio.C.Controller;
using LorveLio.V;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {
        


        /// <summary>
        /// Mirrors the current sLuotTH value into labelX114 as text on every change.
        /// </summary>
        private void sLuotTH_ValueChanged(object sender, EventArgs e)
        {
            labelX114.Text = sLuotTH.Value.ToString();
        }
        #region Import vé tháng

        //Thêm vé tháng

        private void pImportDSVT()
        {
            // Runs on a worker thread that ntImportVt_Click starts after the dialog closed, so
            // file.FileName already holds the chosen path. Only a non-empty sheet is passed to
            // importExcel and logged. At the end, errorTicketmonth is shown after the busy state
            // is cleared; it holds either the import result or an exception message. With a null
            // or empty table it keeps whatever text an earlier run left in it.
            try
            {
                string nguoitao = nhanvien.NameUser;
                DataTable tb = ExcelFileController.ReadExcel(@file.FileName.ToString(), "");
                if (tb != null && tb.Rows.Count > 0)
                {
                    errorTicketmonth = TicketMonthProcess.importExcel(tb, nguoitao);
                }
                Log addLog = new Log
                {
                    loaiThaoTac = "Import danh sách vé tháng ",
                    may = System.Environment.MachineName,
                    nguoiXuLy = nhanvien.NameUser,
                    ngayXuLy = DateTime.Now,
                    thongTin = "Import danh sách vé tháng : "
                };
                // The log entry is always built but only inserted under the same non-empty
                // condition as the import, so a file with no rows leaves no log.
                if (tb != null && tb.Rows.Count > 0)
                    LogProcess.insertLog(addLog);
                // The list is reloaded even when nothing was imported; viewGridViewQLTT then runs
                // on its own thread to rebind the grid from tblDSVeThang.
                tblDSVeThang = TicketMonthProcess.getTicketList();
                Thread trs = new Thread(new ThreadStart(viewGridViewQLTT));
                trs.Start();
            }
            catch (Exception ex)
            {
                // An exception anywhere above, including while reading the file, skips the reload
                // and becomes the message shown below.
                errorTicketmonth = ex.Message;
            }
            SetVisible(false);
            MessageBox.Show(errorTicketmonth);
        }

        /// <summary>
        /// Shows the busy state first, then opens the shared file dialog filtered to .xlsx and
        /// .xls. On OK the import runs on a new thread, so this handler returns at once. On cancel
        /// the busy state is cleared here, because no worker will run to clear it.
        /// </summary>
        private void ntImportVt_Click(object sender, EventArgs e)
        {
            SetVisible(true);
            try
            {
                file.Filter = " Excel 2007 (*.xlsx)|*.xlsx|Excel 2003 (*.xls)|*.xls";
                if (file.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SetVisible(true);
                    // The worker reads file.FileName, so the dialog must have closed with OK
                    // before the thread starts.
                    new System.Threading.Thread(new ThreadStart(pImportDSVT)).Start();
                }
                else
                    SetVisible(false);
            }
            catch (Exception ex)
            {

            }
        }

        #endregion
        #region Export Vé Tháng

        /// <summary>
        /// Exports dtExport to a workbook in the temp folder, named from a title carrying today's
        /// dd-MM-yyyy date, then starts that file as a process. When dtExport is null nothing is
        /// written. dtExport is filled by btExportVt_Click.
        /// </summary>
        private void pbtXualVT()
        {

            SetVisible(true);
            if (dtExport != null)
            {
                string title = "DANH SÁCH VÉ THÁNG NGÀY " + DateTime.Now.ToString("dd-MM-yyyy");
                // The name depends only on the day, so every export on the same day reuses the
                // same path.
                string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), title + ".xlsx");
                ExcelFileController.Excel_ExportVeThang(title, dtExport, path);
                Process.Start(path);


            }
            SetVisible(false);
        }
        /// <summary>
        /// Reloads dtExport from getExportList before the dialog opens, so the export reflects the
        /// database at click time rather than what the grid shows. The dialog proposes a
        /// date-stamped .xlsx name. With OverwritePrompt off, choosing an existing file asks for no
        /// confirmation.
        /// </summary>
        private void btExportVt_Click(object sender, EventArgs e)
        {
            string title = "DANH SÁCH VÉ THÁNG NGÀY " + DateTime.Now.ToString("dd-MM-yyyy");
            dtExport = TicketMonthProcess.getExportList();
            saveFileDialog1.FileName = "Danh sách vé tháng " + DateTime.Now.ToString("dd-MM-yyyy") + ".xlsx";
            saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.OverwritePrompt = false;

            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string exportFilePath = saveFileDialog1.FileName; // Đường dẫn file cần lưu

                // If the export throws, the error is shown and the method returns before anything
                // is started. Otherwise the busy state is cleared and the saved workbook is
                // started through a new Process.
                try
                {
                    ExcelFileController.Excel_ExportVeThang(title, dtExport, exportFilePath);
                    SetVisible(false);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Couldn't create Excel file.\r\nException: " + ex.Message);
                    return;
                }
                var pr = new Process();
                pr.StartInfo = new ProcessStartInfo(exportFilePath);
                pr.Start();
            }

        }


        #endregion
       
        private void tbTVT_STT_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Guard shared by tbSTTVT_TextChanged and tbMTVT_TextChanged. Each handler sets the other
        /// box's Text, which raises the other handler at once on the same thread. While the flag is
        /// true that handler returns immediately, so one edit causes one lookup instead of an
        /// endless back-and-forth.
        /// </summary>
        private bool dongBoTheVT = false;

        /// <summary>
        /// Looks up the card by the typed value with getSmartCardStt and writes the first row's ID
        /// into tbMTVT; no match clears tbMTVT. The finally block resets the guard even when the
        /// lookup throws; otherwise both boxes would stop syncing for good.
        /// </summary>
        private void tbSTTVT_TextChanged(object sender, EventArgs e)
        {
            if (dongBoTheVT) return;
            try
            {
                dongBoTheVT = true;
                DataTable tb = SmartCardProcess.getSmartCardStt(tbSTTVT.Text);

                if (tb != null && tb.Rows.Count > 0)
                {
                    tbMTVT.Text = tb.Rows[0]["ID"].ToString();
                }
                else
                {
                    tbMTVT.Text = "";
                }

            }
            catch (Exception ex)
            {

            }
            finally
            {
                dongBoTheVT = false;
            }
        }

        /// <summary>
        /// Mirror of tbSTTVT_TextChanged. It looks up by ID with getSmartCardId and writes the
        /// first row's Identify into tbSTTVT, or clears tbSTTVT when nothing matches.
        /// </summary>
        private void tbMTVT_TextChanged(object sender, EventArgs e)
        {
            if (dongBoTheVT) return;
            try
            {
                dongBoTheVT = true;
                DataTable tb = SmartCardProcess.getSmartCardId(tbMTVT.Text);

                if (tb != null && tb.Rows.Count > 0)
                {
                    tbSTTVT.Text = tb.Rows[0]["Identify"].ToString();
                }
                else
                {
                    tbSTTVT.Text = "";
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                dongBoTheVT = false;
            }
        }
        /// <summary>
        /// On right click only, opens GridViewV_Strip at the click point, given in GridViewV's own
        /// coordinates.
        /// </summary>
        private void GridViewV_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                GridViewV_Strip.Show(GridViewV, e.X, e.Y); // Hiển thị menu chuột phải
        }

        /// <summary>
        /// Lets the user correct the plate of the first selected GridViewV row. The row's entry
        /// image is located and read by AnprManager, and the result is offered as a suggestion in
        /// an input box. The typed value is saved with updateDigitCar and, on success, written into
        /// the bound DataRow, so the grid shows it without a reload.
        /// </summary>
        private void toolStripChangeDigit_Click(object sender, EventArgs e)
        {
            try
            {
                if (GridViewV == null) return;
                if (GridViewV.SelectedRows.Count > 0)
                {
                    DataGridViewRow selectedRow = GridViewV.SelectedRows[0];

                    // A row not bound to a DataRowView, such as the new-row placeholder, yields
                    // null here and stops with a message.
                    DataRowView drv = selectedRow.DataBoundItem as DataRowView;
                    if (drv == null)
                    {
                        MessageBox.Show("DataRowView is null");
                        return;
                    }

                    DataRow row = drv.Row;
                    string id = row["ID"]?.ToString();
                    string imagesName = row["images"]?.ToString();
                    // A DBNull timestart becomes DateTime.MinValue so the path can still be built;
                    // the lookup then targets that value's day folder.
                    DateTime timeStart = row["timestart"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["timestart"]);
                    // The path is FolderRoot + FolderName + \xevao\ + the entry day as yyyy-MM-dd
                    // + \ + images + .jpg. FolderRoot and FolderName are joined directly, so any
                    // separator between them has to be part of FolderRoot. If the file is absent,
                    // the Bitmap constructor throws, and the outer catch shows the exception.
                    string imagePath = MyServerConfig.serverConfigObj.FolderRoot + MyServerConfig.serverConfigObj.FolderName + @"\xevao\" + timeStart.ToString("yyyy-MM-dd") + @"\" + imagesName + ".jpg";
                    string digitAuto;
                    // The using block disposes the bitmap right after recognition, which releases
                    // the image file.
                    using (Bitmap lienhop = new Bitmap(imagePath))
                        digitAuto = AnprManager.ReadANPR(lienhop);

                    // Dashes, dots and spaces are stripped from the suggestion, so a read of
                    // "AB-12.3 4" is offered as "AB1234". InputBox returns an empty string on
                    // Cancel, which the next check turns into a silent return.
                    string digit = Microsoft.VisualBasic.Interaction.InputBox("Nhập biển số xe:", "Cập nhật biển số",digitAuto.Replace("-", "").Replace(".", "").Replace(" ", ""), -1, -1);
                    if (string.IsNullOrWhiteSpace(digit)) return;

                    // The entry time is passed along with the id. When the update reports failure,
                    // the grid row is left unchanged.
                    if (CarProcess.updateDigitCar(id, digit, timeStart))
                    {
                        MessageBox.Show("Cập nhật thành công!");
                        row["digit"] = digit;
                    }
                    else
                    {
                        MessageBox.Show("Cập nhật thất bại !");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Searches getXeChuaRa between the chosen start and end, with seconds forced to 00, so
        /// 14:37:52 is sent as 14:37:00. The five empty strings are passed for those parameters,
        /// and idPart is the only other value given.
        /// </summary>
        private void btnxTimChang_Click(object sender, EventArgs e)
        {
            string timestart = getTimeStartChange().ToString("yyyy-MM-dd HH:mm:00");
            string timeend = getTimeEndChange().ToString("yyyy-MM-dd HH:mm:00");
            string idPart = getIdPartChange();

            dgvThongTin.DataSource = CarProcess.getXeChuaRa(timestart, timeend, "","","","","", idPart);
        }
        /// <summary>
        /// Copies the first selected dgvThongTin row into the edit boxes. It then shows that row's
        /// Image2 through SaveDb.ShowImage from the "XeVao" folder for the TimeStart day. Any
        /// missing column or failed cast is swallowed, which can leave the boxes partly filled.
        /// </summary>
        private void dgvThongTin_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvThongTin.SelectedRows.Count > 0)
            {
                try
                {
                    DataGridViewRow selectedRow = dgvThongTin.SelectedRows[0];
                    DataRow row = ((DataRowView)selectedRow.DataBoundItem).Row;
                    txtSTTChange.Text = row["Sttthe"].ToString();
                    txtDigitChange.Text = row["digit"].ToString();
                    txtIDChange.Text = row["id"].ToString();
                    txtIDPartChange.Text = row["loaixe"].ToString();
                    Car car = new Car();
                    car.TimeStart = (DateTime)row["TimeStart"];
                    // TimeEnd is cast only when its text is non-empty, because DBNull has empty
                    // text and cannot be cast to DateTime.
                    if (row["TimeEnd"].ToString() != "")
                        car.TimeEnd = (DateTime)row["TimeEnd"];
                    car.Image = row["Images"].ToString();
                    car.Image2 = row["Images2"].ToString();
                    car.Image3 = row["Images3"].ToString();
                    car.Image4 = row["Images4"].ToString();
                    pbImageDigit.Image = SaveDb.ShowImage("XeVao", car.TimeStart.ToString("yyyy-MM-dd"), car.Image2);
                }
                catch { }
            }
        }
        /// <summary>
        /// Saves the edited plate for txtIDChange with updateTicketMonth and reports the outcome.
        /// It then reruns the same search as btnxTimChang_Click so dgvThongTin reflects the change.
        /// The refresh runs whether or not the save succeeded.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            if (CarProcess.updateTicketMonth(txtIDChange.Text, txtDigitChange.Text,"")) MessageBox.Show("Lưu thành công");
            else MessageBox.Show("Lưu thất bại");
            string timestart = getTimeStartChange().ToString("yyyy-MM-dd HH:mm:00");
            string timeend = getTimeEndChange().ToString("yyyy-MM-dd HH:mm:00");
            string idPart = getIdPartChange();
            dgvThongTin.DataSource = CarProcess.getXeChuaRa(timestart, timeend, "", "", "", "", "", idPart);

        }

        private void ribbonControl1_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// btnTLCT_ChinhSua is a two-state toggle keyed on its own text. The first click unlocks
        /// the name and both count boxes; the second validates and saves through ChoTrongProcess.
        /// Nothing happens while txtTLCT_MaBai is empty, as when no row has been selected.
        /// </summary>
        private void btnTLCT_ChinhSua_Click(object sender, EventArgs e)
        {

            if (txtTLCT_MaBai.Text == "") return;
            if (btnTLCT_ChinhSua.Text == "CHỈNH SỬA")
            {
                txtTLCT_TenBai.Enabled = true;
                txtTLCT_ChoTrongToiDa.Enabled = true;
                txtTLCT_ChoTrongHienTai.Enabled = true;
                btnTLCT_ChinhSua.Text = "LƯU";
            }
            else if (btnTLCT_ChinhSua.Text == "LƯU")
            {
                if( txtTLCT_TenBai.Text == ""
                || txtTLCT_ChoTrongToiDa.Text == ""
                || txtTLCT_ChoTrongHienTai.Text == "")
                {

                    MessageBox.Show("Vui lòng điền đầy đủ thông tin!!!");

                }
                else
                {


                    try
                    {
                        // The values are clamped in this order: ChoTrongHienTai is capped at
                        // ChoTrongToiDa, then each is raised to 0 if negative. With ChoTrongToiDa
                        // 50 and ChoTrongHienTai 60, ChoTrongHienTai becomes 50. With -5 and 3,
                        // ChoTrongHienTai first becomes -5, and then both become 0. Non-numeric
                        // text makes int.Parse throw and ends in the failure message.
                        if (int.Parse(txtTLCT_ChoTrongHienTai.Text) > int.Parse(txtTLCT_ChoTrongToiDa.Text)) txtTLCT_ChoTrongHienTai.Text = txtTLCT_ChoTrongToiDa.Text;
                        if (int.Parse(txtTLCT_ChoTrongToiDa.Text) < 0) txtTLCT_ChoTrongToiDa.Text = "0";
                        if (int.Parse(txtTLCT_ChoTrongHienTai.Text) < 0) txtTLCT_ChoTrongHienTai.Text = "0";
                        ChoTrongProcess cho = new C.Controller.ChoTrongProcess();
                        cho.Chotrong.MaBai = txtTLCT_MaBai.Text;
                        cho.Chotrong.TenBai = txtTLCT_TenBai.Text;
                        cho.Chotrong.ChoTrongToiDa = int.Parse(txtTLCT_ChoTrongToiDa.Text);
                        cho.Chotrong.ChoTrongHienTai = int.Parse(txtTLCT_ChoTrongHienTai.Text);
                        // Only on success are the edited values written into the selected grid
                        // row, at the column indexes given by Kihieucotchotrong, and the boxes
                        // locked again. On failure the form stays in edit mode so the user can
                        // retry.
                        if (cho.UpdateChoTrong(nhanvien.NameUser) == ChoTrongStatus.thanhcong)
                        {
                            DataGridViewRow row = gridTLCT_DataTable.SelectedRows[0];
                            row.Cells[(int)Kihieucotchotrong.TenBai].Value = txtTLCT_TenBai.Text;
                            row.Cells[(int)Kihieucotchotrong.ChoToiDa].Value = txtTLCT_ChoTrongToiDa.Text;
                            row.Cells[(int)Kihieucotchotrong.ChoHienTai].Value = txtTLCT_ChoTrongHienTai.Text;

                            txtTLCT_MaBai.Enabled = false;
                            txtTLCT_TenBai.Enabled = false;
                            txtTLCT_ChoTrongToiDa.Enabled = false;
                            txtTLCT_ChoTrongHienTai.Enabled = false;
                            btnTLCT_ChinhSua.Text = "CHỈNH SỬA";

                        }
                        else
                        {
                            MessageBox.Show("Cập nhật thất bại!!!");
                        }

                    }
                    catch
                    {
                        MessageBox.Show("Cập nhật thất bại!!!");
                    }

                }
            }

        }

        /// <summary>
        /// Leaves edit mode without saving; the boxes keep the typed text until the next selection
        /// change reloads them.
        /// </summary>
        private void btnTLCT_Huy_Click(object sender, EventArgs e)
        {
            txtTLCT_MaBai.Enabled = false;
            txtTLCT_TenBai.Enabled = false;
            txtTLCT_ChoTrongToiDa.Enabled = false;
            txtTLCT_ChoTrongHienTai.Enabled = false;
            btnTLCT_ChinhSua.Text = "CHỈNH SỬA";
        }

        /// <summary>
        /// Fills the edit boxes from the selected row. A row not bound to a DataRowView ends the
        /// handler early.
        /// </summary>
        private void gridTLCT_DataTable_SelectionChanged(object sender, EventArgs e)
        {

            if (gridTLCT_DataTable.SelectedRows.Count == 0) return;
            DataRow row = (gridTLCT_DataTable.SelectedRows[0].DataBoundItem as DataRowView)?.Row;
            if (row == null) return;
            txtTLCT_MaBai.Text = row["MaBai"].ToString();
            txtTLCT_TenBai.Text = row["TenBai"].ToString();
            txtTLCT_ChoTrongToiDa.Text = row["ChoTrongToiDa"].ToString();
            txtTLCT_ChoTrongHienTai.Text = row["ChoTrongHienTai"].ToString();

        }

        private void tabControlHT_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Locks the edit boxes, resets the toggle and reloads the ChoTrong table. Setting
        /// DataSource to null first detaches the old table before the new one is bound. Errors
        /// while loading are swallowed, which leaves the grid unbound and empty.
        /// </summary>
        private void tabthietlapchotrong_Click(object sender, EventArgs e)
        {
            txtTLCT_MaBai.Enabled = false;
            txtTLCT_TenBai.Enabled = false;
            txtTLCT_ChoTrongToiDa.Enabled = false;
            txtTLCT_ChoTrongHienTai.Enabled = false;
            btnTLCT_ChinhSua.Text = "CHỈNH SỬA";

            try
            {
                gridTLCT_DataTable.DataSource = null;
                dtTLCT_Data = ChoTrongProcess.getChoTrong();
                gridTLCT_DataTable.DataSource = dtTLCT_Data;
            }
            catch { }
        }
 
        
        /// <summary>
        /// Creates a ChoTrong record from the four add boxes. Only three of them are checked for
        /// emptiness. An empty txtchotronght makes int.Parse throw, and the catch then shows the
        /// failure message.
        /// </summary>
        private void btthemchotrong_Click(object sender, EventArgs e)
        {
            if(txttenbai.Text ==""
                || txtmabai.Text == ""
                || txtchotrong.Text == "")
            {
                MessageBox.Show("Vui lòng điền đầy đủ thông tin!!!");

            }
            else
            {
                try
                {
                    ChoTrongProcess cho = new ChoTrongProcess();
                    cho.Chotrong.MaBai = txtmabai.Text;
                    cho.Chotrong.TenBai = txttenbai.Text;
                    cho.Chotrong.ChoTrongToiDa = int.Parse(txtchotrong.Text);
                    cho.Chotrong.ChoTrongHienTai = int.Parse(txtchotronght.Text);
                    // On success the inputs are cleared, and the new row is read back by MaBai and
                    // copied into the grid's DataTable with ImportRow. The grid thus gains the row
                    // without a full reload.
                    if(cho.InsertChoTrong(nhanvien.NameUser) == ChoTrongStatus.thanhcong)
                    {
                        txtmabai.Text = "";
                        txttenbai.Text = "";
                        txtchotrong.Text = "";
                        txtchotronght.Text = "";
                        DataTable dt = (DataTable)gridTLCT_DataTable.DataSource;
                        dt.ImportRow(ChoTrongProcess.getChoTrong(cho.Chotrong.MaBai));
                        
                    }
                    else
                    {
                        MessageBox.Show("Tạo thất bại!!!");
                    }
                }
                catch
                {
                    MessageBox.Show("Tạo thất bại!!!");
                }
            }
        
        }

        /// <summary>
        /// Clears the add inputs only; nothing is sent to the process layer.
        /// </summary>
        private void bthuy_Click(object sender, EventArgs e)
        {
            txtmabai.Text = "";
            txttenbai.Text = "";
            txtchotrong.Text = "";
            txtchotronght.Text = "";
        }

        /// <summary>
        /// The Delete key removes the ChoTrong record whose MaBai is in txtTLCT_MaBai, which
        /// gridTLCT_DataTable_SelectionChanged keeps equal to the selected row. The grid row is
        /// removed only after the user confirmed with OK and DeleteChoTrong reported success.
        /// </summary>
        private void gridTLCT_DataTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if(MessageBox.Show(this,"Bạn có muốn xóa chỗ trống này ?","Cảnh báo",MessageBoxButtons.OKCancel)== DialogResult.OK)
                {
                    ChoTrongProcess cho = new ChoTrongProcess();
                    cho.Chotrong.MaBai = txtTLCT_MaBai.Text;
                    if(cho.DeleteChoTrong(nhanvien.NameUser) == ChoTrongStatus.thanhcong)
                    {
                        if (gridTLCT_DataTable.SelectedRows.Count > 0) gridTLCT_DataTable.Rows.Remove(gridTLCT_DataTable.SelectedRows[0]);
                    }

                }

            }

        }

        /// <summary>
        /// Same dialog-then-thread flow as ntImportVt_Click, but the worker it starts is
        /// pImportDelDSVT.
        /// </summary>
        private void btnDelTic_Click(object sender, EventArgs e)
        {
            SetVisible(true);
            try
            {
                file.Filter = " Excel 2007 (*.xlsx)|*.xlsx|Excel 2003 (*.xls)|*.xls";
                if (file.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SetVisible(true);
                    new System.Threading.Thread(new ThreadStart(pImportDelDSVT)).Start();
                }
                else
                    SetVisible(false);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Worker for btnDelTic_Click; it follows pImportDSVT but calls importDelTic. When the
        /// sheet yields no rows, a message is shown instead of importing, and no log is written. An
        /// exception skips the reload but still reaches the final errorTicketmonth message, which
        /// then holds its earlier text.
        /// </summary>
        private void pImportDelDSVT()
        {
            try
            {
                string nguoitao = nhanvien.NameUser;
                DataTable tb = ExcelFileController.ReadExcel(@file.FileName.ToString(), "");
                if (tb != null && tb.Rows.Count > 0)
                {
                    errorTicketmonth = TicketMonthProcess.importDelTic(tb, nguoitao);
                }
                else
                {
                    MessageBox.Show("Vui lòng tắt file excel");
                }
                Log addLog = new Log
                {
                    loaiThaoTac = "Import xóa danh sách vé tháng ",
                    may = System.Environment.MachineName,
                    nguoiXuLy = nhanvien.NameUser,
                    ngayXuLy = DateTime.Now,
                    thongTin = "Import xóa danh sách vé tháng : "
                };
                if (tb != null && tb.Rows.Count > 0)
                    LogProcess.insertLog(addLog);
                tblDSVeThang = TicketMonthProcess.getTicketList();
                Thread trs = new Thread(new ThreadStart(viewGridViewQLTT));
                trs.Start();
            }

            catch
            {
                MessageBox.Show("Vui lòng tắt file excel");
            }
            SetVisible(false);
            MessageBox.Show(errorTicketmonth);
        }

        /// <summary>
        /// Same flow as btnDelTic_Click, starting pImportDelDSTheChip instead.
        /// </summary>
        private void btnDelThe_Click(object sender, EventArgs e)
        {
            SetVisible(true);
            try
            {
                file.Filter = " Excel 2007 (*.xlsx)|*.xlsx|Excel 2003 (*.xls)|*.xls";
                if (file.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SetVisible(true);
                    new System.Threading.Thread(new ThreadStart(pImportDelDSTheChip)).Start();
                }
                else
                    SetVisible(false);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Passes the sheet to SmartCardProcess.importDelTheChip and stores the result text in
        /// errorTicketmonth, as the other workers do. Afterwards it reloads and rebinds the
        /// TicketMonthProcess list, the same tail as pImportDSVT.
        /// </summary>
        private void pImportDelDSTheChip()
        {
            try
            {
                string nguoitao = nhanvien.NameUser;
                DataTable tb = ExcelFileController.ReadExcel(@file.FileName.ToString(), "");
                if (tb != null && tb.Rows.Count > 0)
                {
                    errorTicketmonth = SmartCardProcess.importDelTheChip(tb, nguoitao);
                }
                else
                {
                    MessageBox.Show("Vui lòng tắt file excel");
                }
                Log addLog = new Log
                {
                    loaiThaoTac = "Import xóa danh sách thẻ chip :",
                    may = System.Environment.MachineName,
                    nguoiXuLy = nhanvien.NameUser,
                    ngayXuLy = DateTime.Now,
                    thongTin = "Import xóa danh sách thẻ chip : "
                };
                if (tb != null && tb.Rows.Count > 0)
                    LogProcess.insertLog(addLog);
                tblDSVeThang = TicketMonthProcess.getTicketList();
                Thread trs = new Thread(new ThreadStart(viewGridViewQLTT));
                trs.Start();
            }

            catch
            {
                MessageBox.Show("Vui lòng tắt file excel");
            }
            SetVisible(false);
            MessageBox.Show(errorTicketmonth);
        }

        /// <summary>
        /// Differs from pImportDelDSTheChip only in calling importDelSTT; btndelstt_Click starts
        /// it.
        /// </summary>
        private void pImportDelDSTheChipStt()
        {
            try
            {
                string nguoitao = nhanvien.NameUser;
                DataTable tb = ExcelFileController.ReadExcel(@file.FileName.ToString(), "");
                if (tb != null && tb.Rows.Count > 0)
                {
                    errorTicketmonth = SmartCardProcess.importDelSTT(tb, nguoitao);
                }
                else
                {
                    MessageBox.Show("Vui lòng tắt file excel");
                }
                Log addLog = new Log
                {
                    loaiThaoTac = "Import xóa danh sách thẻ chip :",
                    may = System.Environment.MachineName,
                    nguoiXuLy = nhanvien.NameUser,
                    ngayXuLy = DateTime.Now,
                    thongTin = "Import xóa danh sách thẻ chip : "
                };
                if (tb != null && tb.Rows.Count > 0)
                    LogProcess.insertLog(addLog);
                tblDSVeThang = TicketMonthProcess.getTicketList();
                Thread trs = new Thread(new ThreadStart(viewGridViewQLTT));
                trs.Start();
            }

            catch
            {
                MessageBox.Show("Vui lòng tắt file excel");
            }
            SetVisible(false);
            MessageBox.Show(errorTicketmonth);
        }

        private void cbLoaiXeDT_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens FormImport modally, so this handler waits until that form closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FormImport f = new FormImport();
            f.ShowDialog();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void btn_importvt_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// When the selection changes, SelectedValue is parsed as an int, and getMaxSmartCard's
        /// result for that value is written to tbTaoTheChip_STT. If SelectedValue is null or not
        /// numeric, the exception is swallowed and the box keeps its text.
        /// </summary>
        private void cbLoaiXeThem_SelectedIndexChanged(object sender, EventArgs e)
        {
            int typePart = 0;
            try
            {
                typePart = int.Parse(cbLoaiXeThem.SelectedValue.ToString());
                tbTaoTheChip_STT.Text = SmartCardProcess.getMaxSmartCard(typePart).ToString();
            }
            catch
            {

            }
        }

        private void cbLoaiXeThem_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Deletes every checked card row in btImportDSXe. A first pass counts the ticked boxes in
        /// column 0 for the confirmation prompt, so three ticks put 3 in it. The second pass calls
        /// forceDeleteCard for each checked row and collects the ids that succeeded.
        /// </summary>
        private void btn_del_Click(object sender, EventArgs e)
        {
            int soLuong = 0;
            List<string> lst = new List<string>();
            foreach (DataGridViewRow item in this.btImportDSXe.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)item.Cells[0];
                if (Convert.ToBoolean(chk.Value) == true)
                {
                    soLuong += 1;
                }
            }

            if (this.btImportDSXe.DataSource != null && this.btImportDSXe.Rows.Count != 0)
            {
                if (MessageBox.Show("Xóa " + soLuong.ToString() + " dòng đã chọn", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                foreach (DataGridViewRow row in this.btImportDSXe.Rows)
                {
                    // A null cell, or one whose text is "false" in any letter case, counts as
                    // unchecked and is skipped.
                    if (row.Cells[0].Value == null || row.Cells[0].Value.ToString().ToLower() == "false")
                        continue;
                    DataRow row1 = (row.DataBoundItem as DataRowView).Row;

                    string id = row1["id"].ToString();


                    SmartCardProcess sr = new SmartCardProcess();
                    sr.smartCard.Id = id;


                    if (SmartCardProcess.forceDeleteCard(sr.smartCard.Id, nhanvien.NameUser))
                    {
                        lst.Add(id);
                    }
                }
                // Rows are removed from tbDSThe only after the loop, so the grid's Rows collection
                // is not changed while it is being enumerated. Ids whose delete failed stay in the
                // table.
                foreach (String item in lst)
                {
                    DataRow delRow = tbDSThe.Select("id='" + item + "'")[0];
                    tbDSThe.Rows.Remove(delRow);
                }

                // Rebinding with AutoGenerateColumns off keeps the existing grid columns instead
                // of generating new ones from the table.
                this.btImportDSXe.AutoGenerateColumns = false;
                btImportDSXe.DataSource = tbDSThe.DefaultView.Table;
            }
        }

        /// <summary>
        /// Same two-pass pattern as btn_del_Click, applied to gridViewQLTT. It calls
        /// deleteTicketList for each checked row, then removes the succeeded ids from tblDSVeThang.
        /// </summary>
        private void btn_delVT_Click(object sender, EventArgs e)
        {
            int soLuong = 0;
            List<string> lst = new List<string>();
            foreach (DataGridViewRow item in this.gridViewQLTT.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)item.Cells[0];
                if (Convert.ToBoolean(chk.Value) == true)
                {
                    soLuong += 1;
                }
            }

            if (this.gridViewQLTT.DataSource != null && this.gridViewQLTT.Rows.Count != 0)
            {
                if (MessageBox.Show("Xóa " + soLuong.ToString() + " vé tháng dòng đã chọn", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                foreach (DataGridViewRow row in this.gridViewQLTT.Rows)
                {
                    if (row.Cells[0].Value == null || row.Cells[0].Value.ToString().ToLower() == "false")
                        continue;
                    DataRow row1 = (row.DataBoundItem as DataRowView).Row;

                    string id = row1["id"].ToString();

                    if (TicketMonthProcess.deleteTicketList(id, nhanvien.NameUser))
                    {
                        lst.Add(id);
                    }
                }
                foreach (String item in lst)
                {
                    DataRow delRow = tblDSVeThang.Select("id='" + item + "'")[0];
                    tblDSVeThang.Rows.Remove(delRow);
                }

                this.gridViewQLTT.AutoGenerateColumns = false;
                gridViewQLTT.DataSource = tblDSVeThang.DefaultView.Table;
            }
        }

        /// <summary>
        /// Opens FormImport modally, like button1_Click.
        /// </summary>
        private void btn_importvtnew_Click(object sender, EventArgs e)
        {
            FormImport f = new FormImport();
            f.ShowDialog();
        }

        /// <summary>
        /// Every selection change refills the detail boxes through bidingQLTT.
        /// </summary>
        private void gridViewQLTT_SelectionChanged_1(object sender, EventArgs e)
        {
            bidingQLTT();
        }

        /// <summary>
        /// The Delete key hands off to deleteVeThang, which acts on the current selection.
        /// </summary>
        private void gridViewQLTT_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                deleteVeThang();
            }
        }

        private void gridViewQLTT_MouseClick_1(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                gridViewQLTTStrip.Show(gridViewQLTT, e.X, e.Y); // Hiển thị menu chuột phải
        }

        private void bgload_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }
        /// <summary>
        /// Reloads tblDSVeThang and binds it through SetGridViewQLTT on the calling thread. The
        /// import workers instead start viewGridViewQLTT on a separate thread.
        /// </summary>
        private void LoadGridVT()
        {
            tblDSVeThang = TicketMonthProcess.getTicketList();
            SetGridViewQLTT(tblDSVeThang);
        }

        private void btn_ReloadVT_Click(object sender, EventArgs e)
        {
           LoadGridVT();
        }

        /// <summary>
        /// Shows the percentage reported by the background worker in progressBar1.
        /// </summary>
        private void bgload_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// Resets progressBar1 to 0 when the work was cancelled or failed. On normal completion it
        /// is reset only if bgload reports itself busy again.
        /// </summary>
        private void bgload_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                progressBar1.Value = 0;
            }
            else if (e.Error != null)
            {
                progressBar1.Value = 0;
            }
            else
            {
                if (bgload.IsBusy == true)
                {
                    progressBar1.Value = 0;
                }
            }
        }

        /// <summary>
        /// Same flow as btnDelThe_Click, but it starts pImportDelDSTheChipStt.
        /// </summary>
        private void btndelstt_Click(object sender, EventArgs e)
        {
            SetVisible(true);
            try
            {
                file.Filter = " Excel 2007 (*.xlsx)|*.xlsx|Excel 2003 (*.xls)|*.xls";
                if (file.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SetVisible(true);
                    new System.Threading.Thread(new ThreadStart(pImportDelDSTheChipStt)).Start();
                }
                else
                    SetVisible(false);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same as gridViewQLTT_KeyDown_1. Both pairs of grid handlers route to deleteVeThang,
        /// gridViewQLTTStrip and bidingQLTT, so whichever one is attached behaves alike.
        /// </summary>
        private void gridViewQLTT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                deleteVeThang();
            }
        }

        private void gridViewQLTT_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                gridViewQLTTStrip.Show(gridViewQLTT, e.X, e.Y); // Hiển thị menu chuột phải
        }

        private void gridViewQLTT_SelectionChanged(object sender, EventArgs e)
        {
            bidingQLTT();
        }

        private void tbCSVT_TIM_MouseDown(object sender, MouseEventArgs e)
        {

        }
    }
}
