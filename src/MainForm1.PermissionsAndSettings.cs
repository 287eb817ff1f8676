/*
 * Implements the main form's handlers for the account permission tree, connection settings, card
 * and customer searches, pricing edits, system log viewing and Excel exports. Permission strings
 * are concatenated node tags: selecting an account ticks tree nodes whose tags appear in its
 * value, and saving rebuilds the string from ticked nodes. Search text boxes and buttons either
 * filter an already loaded DataTable through its DefaultView or replace the table with a fresh
 * query. Pricing edits compare new values with the stored record and write an audit log only when
 * a field changed. Several exports run on a new thread, with SetVisible(true) and
 * SetVisible(false) around the export.
 */
#pragma warning disable
namespace LorveLio
{
    public partial class MainForm1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Keeps group nodes and their children consistent: a tag two characters long marks a group
        /// node and a tag three characters long marks a child. Example: with three children of
        /// which two are ticked, the count goes 3 to 1, so the parent is unticked; ticking the
        /// third brings it to 0 and ticks the parent.
        /// </summary>
        private void treeViewSec_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node == null)
                return;
            if (e.Node.Tag.ToString().Length == 2)
            {
                // Setting Checked below raises AfterCheck again, so the handler is detached first;
                // otherwise each child would re-run the three-character branch and set the
                // parent's state while the group is still being filled.
                treeViewSec.AfterCheck -= new System.Windows.Forms.TreeViewEventHandler(treeViewSec_AfterCheck);
                foreach (System.Windows.Forms.TreeNode childNode in e.Node.Nodes)
                    if (e.Node.Checked)
                        childNode.Checked = true;
                    else
                        childNode.Checked = false;
                treeViewSec.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(treeViewSec_AfterCheck);
            }
            else if (e.Node.Tag.ToString().Length == 3)
            {
                // Counts down from the number of siblings for each ticked one, so zero means every
                // sibling, this node included, is ticked.
                System.Windows.Forms.TreeNode parentNode = e.Node.Parent;
                int count = parentNode.Nodes.Count;
                foreach (System.Windows.Forms.TreeNode childnode in parentNode.Nodes)
                    if (childnode.Checked)
                        count--;
                // Detached so that setting the parent does not re-enter the two-character branch
                // and overwrite every sibling with the parent's new state.
                treeViewSec.AfterCheck -= new System.Windows.Forms.TreeViewEventHandler(treeViewSec_AfterCheck);
                if (count == 0)
                    parentNode.Checked = true;
                else
                    parentNode.Checked = false;
                treeViewSec.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(treeViewSec_AfterCheck);
            }
        }

        /// <summary>
        /// Ticks nodes from the selected account's value, which holds the account prefix followed
        /// by its permission tags. A node is ticked when its tag appears anywhere in that string, a
        /// plain substring test. AfterCheck stays attached here, so setting a group first copies
        /// its state to all its children, then the inner loop sets each child from the string and
        /// each child in turn recomputes the group. The final group state therefore follows its
        /// children whenever it has any. Any exception is swallowed, leaving the tree partly
        /// updated.
        /// </summary>
        private void cbTaiKhoan_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (cbTaiKhoan.SelectedValue != null)
            {
                try
                {
                    string sec = cbTaiKhoan.SelectedValue.ToString();
                    foreach (System.Windows.Forms.TreeNode node in treeViewSec.Nodes)
                    {
                        if (sec.Contains(node.Tag.ToString()))
                            node.Checked = true;
                        else node.Checked = false;
                        if (node.Nodes.Count > 0)
                            foreach (System.Windows.Forms.TreeNode subnode in node.Nodes)
                                if (sec.Contains(subnode.Tag.ToString()))
                                    subnode.Checked = true;
                                else subnode.Checked = false;
                    }
                }
                catch { }
            }

        }
        private void gridViewMatThe_SelectionChanged(object sender, System.EventArgs e)
        {
            if (gridViewMatThe.SelectedRows.Count > 0)
            {
                System.Windows.Forms.DataGridViewRow row = gridViewMatThe.SelectedRows[0];
                System.Data.DataRow smartcard = (row.DataBoundItem as System.Data.DataRowView).Row;
                tbSTTVT.Text = smartcard["stt"].ToString();
                tbMTVT.Text = smartcard["id"].ToString();
            }
        }

        /// <summary>
        /// Rebuilds the permission string and saves it for the selected account. Example: prefix
        /// "01", the group ";6" ticked and a child with tag ";12" ticked gives taikhoan "01" and
        /// Sec ";6;12".
        /// </summary>
        private void btLuuSec_Click(object sender, System.EventArgs e)
        {
            try
            {
                string Sec = "";
                string taikhoan = "";
                // The first two characters of the selected value are taken as the account key; a
                // shorter or missing value leaves it empty.
                if (cbTaiKhoan.SelectedValue != null && cbTaiKhoan.SelectedValue.ToString().Length >= 2)
                    taikhoan = cbTaiKhoan.SelectedValue.ToString().Substring(0, 2);
                foreach (System.Windows.Forms.TreeNode node in treeViewSec.Nodes)
                {
                    // Only the groups tagged ";6" and ";7" contribute their own tag; every other
                    // group is stored only through its ticked children.
                    if (node.Tag.ToString() == ";6")
                        if (node.Checked)
                            Sec += node.Tag.ToString();
                    if (node.Tag.ToString() == ";7")
                        if (node.Checked)
                            Sec += node.Tag.ToString();
                    foreach (System.Windows.Forms.TreeNode subnode in node.Nodes)
                        if (subnode.Checked)
                            Sec += subnode.Tag.ToString();
                }
                if (FunctionalProcess.updateSec(taikhoan, Sec))
                {
                    // After a successful save the tab's click handler runs again, then the combo
                    // is reselected with prefix plus new tags, which matches the value format read
                    // by cbTaiKhoan_SelectedValueChanged and refills the tree.
                    tabPhanQuyenTruyCap_Click(sender, e);
                    cbTaiKhoan.SelectedValue = taikhoan + Sec;
                    System.Windows.Forms.MessageBox.Show(this, "Cập nhật thành công");
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Copies every field of the shared server configuration object into its text box as text.
        /// </summary>
        private void tabCauHinhKetNoi_Click(object sender, System.EventArgs e)
        {
            tbKNIP1.Text = MyServerConfig.serverConfigObj.ServerAdd.ToString();
            tbKNIP2.Text = MyServerConfig.serverConfigObj.ServerAdd2.ToString();
            tbKNImg.Text = MyServerConfig.serverConfigObj.FolderName.ToString();
            tbKNRFID1.Text = MyServerConfig.serverConfigObj.RFID1.ToString();
            tbKNRFID2.Text = MyServerConfig.serverConfigObj.RFID2.ToString();
            tbKNLED1.Text = MyServerConfig.serverConfigObj.LED1.ToString();
            tbKNLED2.Text = MyServerConfig.serverConfigObj.LED2.ToString();
            tbKNCam1.Text = MyServerConfig.serverConfigObj.Camera1.ToString();
            tbKNCam2.Text = MyServerConfig.serverConfigObj.Camera2.ToString();
            tbKNPortParie.Text = MyServerConfig.serverConfigObj.PORTPARIE.ToString();
            tbKNParie1.Text = MyServerConfig.serverConfigObj.VALUEPARIE1.ToString();
            tbKNParie2.Text = MyServerConfig.serverConfigObj.VALUEPARIE2.ToString();
            tbKNFolderRoot.Text = MyServerConfig.serverConfigObj.FolderRoot.ToString();
            tbKNFolderUSB.Text = MyServerConfig.serverConfigObj.FolderUSB.ToString();
            tbKNIO.Text = MyServerConfig.serverConfigObj.InOut.ToString();
            tbKNANPR.Text = MyServerConfig.serverConfigObj.ANPR.ToString();
        }
        /// <summary>
        /// Builds a new configuration from the text boxes and saves it. Every numeric field is
        /// parsed before anything is saved, so one non-numeric entry shows the FormatException
        /// message and returns with nothing written. The success message appears only when
        /// SaveServerConfig returns true.
        /// </summary>
        private void btLuuKN_Click(object sender, System.EventArgs e)
        {
            ServerConfigObj serverConfig = new ServerConfigObj();
            serverConfig.ServerAdd = tbKNIP1.Text;
            serverConfig.ServerAdd2 = tbKNIP2.Text;
            serverConfig.FolderName = tbKNImg.Text;
            try
            {
            serverConfig.RFID1 = System.Convert.ToInt32(tbKNRFID1.Text);
            serverConfig.RFID2 = System.Convert.ToInt32(tbKNRFID2.Text);
            serverConfig.LED1 = System.Convert.ToInt32(tbKNLED1.Text);
            serverConfig.LED2 = System.Convert.ToInt32(tbKNLED2.Text);
            serverConfig.Camera1 = int.Parse(tbKNCam1.Text);
            serverConfig.Camera2 = int.Parse(tbKNCam2.Text);
            serverConfig.PORTPARIE = int.Parse(tbKNPortParie.Text);
            serverConfig.VALUEPARIE1 = tbKNParie1.Text;
            serverConfig.VALUEPARIE2 = tbKNParie2.Text;
            serverConfig.FolderRoot = tbKNFolderRoot.Text;
            serverConfig.FolderUSB = tbKNFolderUSB.Text;
            serverConfig.InOut = tbKNIO.Text;
            serverConfig.ANPR = int.Parse(tbKNANPR.Text);
            }
            catch (System.FormatException ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message);
                return;
            }
            if (MyServerConfig.SaveServerConfig(serverConfig))
                System.Windows.Forms.MessageBox.Show("Lưu thành công ");
        }
        /// <summary>
        /// Exports the renewal table to an .xlsx path chosen in a save dialog and then opens that
        /// file. The default name carries today's date as dd-MM-yyyy. With no renewal table, no
        /// workbook is written, nothing is opened and no message appears.
        /// </summary>
        private void btExcelTTGH_Click(object sender, System.EventArgs e)
        {
            string MakeVariable = "EXCEL CHI TIẾT TÌNH HÌNH GIA HẠN VÉ THÁNG";
            saveFileDialog1.FileName = "Chi tiết tình hình gia hạn vé tháng " + System.DateTime.Now.ToString("dd-MM-yyyy") + ".xlsx";
            saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            // Existing files are not warned about, because OverwritePrompt is off.
            saveFileDialog1.OverwritePrompt = false;
            if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            string sFileName = saveFileDialog1.FileName;
            try
            {
                if (tblDSGiahan_Hethan != null)
                {
                    ExcelFileController.Excel_ThongKeGiaHan(MakeVariable, tblDSGiahan_Hethan, sFileName);
                }
                // Runs after the export attempt whether or not a table was present.
                SetVisible(false);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Couldn't create Excel file." + "\r\nException: " + ex.Message);
                return;
            }
            if (tblDSGiahan_Hethan == null)
                return;
            // Starts a process on the saved workbook path; this is reached only after the export
            // call returned without an exception.
            using (System.Diagnostics.Process process = new System.Diagnostics.Process())
            {
                process.StartInfo = new System.Diagnostics.ProcessStartInfo(sFileName);
                process.Start();
            }
        }
        /// <summary>
        /// Runs the renewal export through ExcelController, without a file path, between
        /// SetVisible(true) and SetVisible(false); a null table skips only the export step.
        /// </summary>
        private void pbtXualExcelttGH()
        {
            SetVisible(true);
            if (tblDSGiahan_Hethan != null)
            {
                string MakeVariable = "EXCEL CHI TIẾT TÌNH HÌNH GIA HẠN VÉ THÁNG";
                ExcelController.Excel_ThongKeGiaHan(MakeVariable, tblDSGiahan_Hethan);
            }
            SetVisible(false);
        }
        /// <summary>
        /// Filters the lost-card table as the search text changes; with empty text the filter goes
        /// back to statuses 0 to 3. Binding the grid to the DataTable binds it to its DefaultView,
        /// so the RowFilter set here decides which rows are shown.
        /// </summary>
        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxTimVT.Text == "")
            {
                bool Search = false;

                // Returns when no table has been loaded yet, before any filter is touched.
                if (tbDSMatthe == null)
                    return;
                tbDSMatthe.DefaultView.RowFilter = "status in (0,1,2,3)";
                gridViewMatThe.AutoGenerateColumns = false;
                gridViewMatThe.DataSource = tbDSMatthe.DefaultView.Table;
            }
            else
            {
                try
                {
                    int count = 0;
                    // Two escapings are built because equality literals need only doubled quotes,
                    // while LIKE patterns also need their wildcard characters bracketed. Example:
                    // "50%'" gives eqText "50%''" and likeText "50[%]''".
                    string eqText = textBoxTimVT.Text.Replace("'", "''");
                    string likeText = EscapeLikeValue(textBoxTimVT.Text);
                    // When the text parses as an integer, the stt column is also matched for
                    // equality; otherwise only id, address, tenkh and digit are compared.
                    if (!int.TryParse(textBoxTimVT.Text, out count))
                        tbDSMatthe.DefaultView.RowFilter = "id= '" + eqText +
                                                               "'  or address like '%" + likeText +
                                                               "%' or tenkh like '%" + likeText +
                                                               "%' or digit like '%" + likeText + "%'";
                    else
                        tbDSMatthe.DefaultView.RowFilter = "id= '" + eqText +
                                                           "' or stt='" + eqText +
                                                           "' or address like '%" + likeText +
                                                           "%' or tenkh like '%" + likeText +
                                                           "%' or digit like '%" + likeText + "%'";
                    gridViewMatThe.AutoGenerateColumns = false;
                    gridViewMatThe.DataSource = tbDSMatthe.DefaultView.Table;
                }
                catch { }
            }
        }
        /// <summary>
        /// Escapes a value for a LIKE pattern in a DataColumn expression. '*' and '%' are its
        /// wildcards, and '[' and ']' are its escape brackets, so each of these is wrapped in
        /// brackets; a single quote is doubled so it stays inside the string literal. Example:
        /// "a*b'" becomes "a[*]b''". An empty input returns an empty string.
        /// </summary>
        internal static string EscapeLikeValue(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Colors the whole row from the status cell: value "3" turns the row red and any other
        /// non-null status turns it blue. Header formatting (row index -1) and null values are
        /// skipped.
        /// </summary>
        private void gridViewMatThe_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (gridViewMatThe == null || e.Value == null)
                return;
            if (gridViewMatThe.Columns[e.ColumnIndex].Name == "status" && e.Value != null)
            {

                if (e.Value.ToString() == "3")
                    gridViewMatThe.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                else gridViewMatThe.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
            }
        }
        /// <summary>
        /// Replaces tbDSMatthe with a new query result using the search text, so later text-box
        /// filtering works on this result.
        /// </summary>
        private void buttonTimVT_Click(object sender, System.EventArgs e)
        {
            bool Search = false;

            tbDSMatthe = TicketMonthProcess.getDSMatThe(textBoxTimVT.Text);

            gridViewMatThe.DataSource = tbDSMatthe;
        }
        /// <summary>
        /// Mirrors the numeric picker's value into the chukyl label.
        /// </summary>
        private void sluotlt_ValueChanged(object sender, System.EventArgs e)
        {
            chukyl.Text = sluotlt.Value.ToString();
        }
        private void groupPanel2_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// On a right click, lets the user pick a .jpg and shows it. SuaHinh becomes true only when
        /// a file was picked and loaded. A left click, a cancelled dialog or a load error all reach
        /// the line that sets SuaHinh to false.
        /// </summary>
        private void tbCSVT_Images_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                try
                {
                    System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog();
                    open.Filter = @"Các tập tin *.jpg|*.jpg";
                    if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        tbCSVT_Images.Image = new System.Drawing.Bitmap(open.FileName);
                        if (tbCSVT_Images.Image != null)
                            SuaHinh = true;
                        return;
                    }
                }
                catch { }
            }
            SuaHinh = false;
        }

        /// <summary>
        /// On a right click, lets the user pick a .jpg. ThemHinh is set whenever the picture box
        /// holds an image afterwards, so an image already shown also sets it when the dialog is
        /// cancelled. ThemHinh is never cleared here.
        /// </summary>
        private void ptTVT_HinhAnh_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                try
                {
                    System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog();
                    open.Filter = @"Các tập tin *.jpg|*.jpg";
                    if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        ptTVT_HinhAnh.Image = new System.Drawing.Bitmap(open.FileName);

                    }
                }
                catch { }
                if (ptTVT_HinhAnh.Image != null) ThemHinh = true;
            }
        }
        /// <summary>
        /// Enables group_3 for editing; buttonX5_Click disables it again.
        /// </summary>
        private void btChinhSuaTT3_Click(object sender, System.EventArgs e)
        {
            group_3.Enabled = true;
        }

        private void buttonX5_Click(object sender, System.EventArgs e)
        {
            group_3.Enabled = false;
        }
        /// <summary>
        /// Saves the combined pricing formula (record ID "3") for the vehicle type chosen in
        /// thcomLoaiXe and logs each changed field. All new values are held as strings, so each
        /// comparison with the stored record is a string equality check. When no record exists yet,
        /// a new Computer is compared instead.
        /// </summary>
        private void thCapNhat_Click(object sender, System.EventArgs e)
        {
            ComputerProcess computerprocess = new ComputerProcess();
            computerprocess.computer.ID = "3";
            computerprocess.computer.IdPart = thcomLoaiXe.SelectedValue.ToString();
            computerprocess.computer.Normal1 = thTien1.Text.ToString();
            computerprocess.computer.Normal2 = thTien2.Text.ToString();
            computerprocess.computer.Normal3 = thTien3.Text.ToString();
            // IsCongDon is "1" for thDon1, "2" for thDon2 and "0" when neither is checked.
            if (thDon1.Checked)
                computerprocess.computer.IsCongDon = "1".ToString();
            else if (thDon2.Checked)
                computerprocess.computer.IsCongDon = "2".ToString();
            else computerprocess.computer.IsCongDon = "0".ToString();

            computerprocess.computer.PhuThuCost = stlluot.Value.ToString();
            computerprocess.computer.HourBegin = thGio1.Value.ToString();
            computerprocess.computer.HourEnd = thGio2.Value.ToString();
            computerprocess.computer.PhuThuBD = thBDD.Value.ToString();
            computerprocess.computer.PhuThuKT = thKTD.Value.ToString();
            computerprocess.computer.Night = giadem.Text;
            computerprocess.computer.UnitTicketLimit = sLuotTH.Value.ToString();
            computerprocess.computer.MoneyTicketLimit = inputGiaVTTH.Value.ToString();
            Computer oldComputer = ComputerProcess.getComputer("3", computerprocess.computer.IdPart);
            if (oldComputer == null) oldComputer = new Computer();
            C.Controller.Log log = new C.Controller.Log();
            log.loaiThaoTac = "Chỉnh sửa giá tiền gửi xe";
            log.may = System.Environment.MachineName;
            log.nguoiXuLy = nhanvien.NameUser;
            log.ngayXuLy = System.DateTime.Now;
            log.thongTin = "Công thức tính tiền tổng hợp";
            log.thongTin += "\n   -Loại xe " + thcomLoaiXe.Text;
            // Set by any field that differs, so an unchanged save still shows the confirmation but
            // writes no log entry.
            bool isthaydoi = false;

            // Each differing field adds a line "old -> new" to the log text. Example: a night
            // start changing from 22 to 23 adds "Giờ bắt đầu đêm: 22 -> 23".
            if (computerprocess.computer.PhuThuBD != oldComputer.PhuThuBD)
            {
                log.thongTin += "\n   -Giờ bắt đầu đêm: " + oldComputer.PhuThuBD.ToString() + " -> " + computerprocess.computer.PhuThuBD.ToString();
                isthaydoi = true;
            }
            if (computerprocess.computer.PhuThuKT != oldComputer.PhuThuKT)
            {
                log.thongTin += "\n   -Giờ kết thúc đêm:" + oldComputer.PhuThuKT.ToString() + " -> " + computerprocess.computer.PhuThuKT.ToString();
                isthaydoi = true;
            }
            if (computerprocess.computer.HourBegin != oldComputer.HourBegin)
            {
                log.thongTin += "\n   -Mốc 1:" + oldComputer.HourBegin.ToString() + " -> " + computerprocess.computer.HourBegin.ToString();
                isthaydoi = true;
            }
            if (computerprocess.computer.Normal1 != oldComputer.Normal1)
            {
                log.thongTin += "\n   -Gía mốc 1:" + oldComputer.Normal1.ToString() + " -> " + computerprocess.computer.Normal1.ToString();
                isthaydoi = true;
            }
            if (computerprocess.computer.HourEnd != oldComputer.HourEnd)
            {
                log.thongTin += "\n   -Mốc 2:" + oldComputer.HourEnd.ToString() + " -> " + computerprocess.computer.HourEnd.ToString();
                isthaydoi = true;
            }
            if (computerprocess.computer.Normal2 != oldComputer.Normal2)
            {
                log.thongTin += "\n   -Giá mốc 2:" + oldComputer.Normal2.ToString() + " -> " + computerprocess.computer.Normal2.ToString();
                isthaydoi = true;
            }
            if (computerprocess.computer.PhuThuCost != oldComputer.PhuThuCost)
            {
                log.thongTin += "\n   -Chu kỳ:" + oldComputer.PhuThuCost.ToString() + " -> " + computerprocess.computer.PhuThuCost.ToString();
                isthaydoi = true;
            }
            if (computerprocess.computer.Normal3 != oldComputer.Normal3)
            {
                log.thongTin += "\n   -Giá chu kỳ:" + oldComputer.Normal3.ToString() + " -> " + computerprocess.computer.Normal3.ToString();
                isthaydoi = true;
            }
            if (computerprocess.computer.IsCongDon != oldComputer.IsCongDon)
            {
                log.thongTin += "\n   -Cộng dồn:" + oldComputer.IsCongDon.ToString() + " -> " + computerprocess.computer.IsCongDon.ToString();
                isthaydoi = true;
            }
            if (computerprocess.computer.Night != oldComputer.Night)
            {
                log.thongTin += "\n   -Gía đêm:" + oldComputer.Night.ToString() + " -> " + computerprocess.computer.Night.ToString();
                isthaydoi = true;
            }
            if (computerprocess.computer.UnitTicketLimit != oldComputer.UnitTicketLimit)
            {
                log.thongTin += "\n   -Chu kỳ vé tháng:" + oldComputer.UnitTicketLimit.ToString() + " -> " + computerprocess.computer.UnitTicketLimit.ToString();
                isthaydoi = true;
            }
            if (computerprocess.computer.MoneyTicketLimit != oldComputer.MoneyTicketLimit)
            {
                log.thongTin += "\n   -Tiền thu vé tháng:" + oldComputer.MoneyTicketLimit.ToString() + " -> " + computerprocess.computer.MoneyTicketLimit.ToString();
                isthaydoi = true;
            }
            // accessData either inserts or updates; on either failure status the method returns
            // with no message and no log.
            ComputerProcess.computerStatus status = computerprocess.accessData();
            if (status == ComputerProcess.computerStatus.themthatbai || status == ComputerProcess.computerStatus.updatethatbai)
                return;
            else if (status == ComputerProcess.computerStatus.themthanhcong)
            {
                // After an insert the returned row is appended to the local price table, keeping
                // it in step with the stored data.
                if (computerprocess.rowacess != null)
                    tbGiaTriTien.ImportRow(computerprocess.rowacess);

            }
            else if (status == ComputerProcess.computerStatus.updatethanhcong)
            {
                // A vehicle type that does not parse as an integer leaves idpart at 0, so the
                // filter then looks for idpart '0'.
                int idpart = 0;
                try
                {
                    idpart = int.Parse(thcomLoaiXe.SelectedValue.ToString());
                }
                catch { }
                tbGiaTriTien.DefaultView.RowFilter = "id = 3 and idpart = '" + idpart.ToString() + "'";
                if (tbGiaTriTien.DefaultView.Count > 0)
                {
                    try
                    {
                        // The first cached row for this ID and vehicle type is replaced by the
                        // updated row; exceptions during the swap are swallowed.
                        System.Data.DataRow drpTH1 = tbGiaTriTien.DefaultView[0].Row;
                        if (drpTH1 != null) tbGiaTriTien.Rows.Remove(drpTH1);
                        tbGiaTriTien.ImportRow(computerprocess.rowacess);
                    }
                    catch { }
                }
            }
            if (isthaydoi)
            {
                C.Controller.LogProcess.insertLog(log);
            }
            System.Windows.Forms.MessageBox.Show(this, "Đã cập nhật");
        }
        /// <summary>
        /// Mirrors the stlluot picker's value into the thluot label.
        /// </summary>
        private void stlluot_ValueChanged(object sender, System.EventArgs e)
        {
            thluot.Text = stlluot.Value.ToString();
        }
        /// <summary>
        /// On a right click, loads a chosen .jpg into the logo box and sets ThemHinh when an image
        /// is present; load errors are swallowed.
        /// </summary>
        private void qlLogo_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                try
                {
                    System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog();
                    open.Filter = @"Các tập tin *.jpg|*.jpg";
                    if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        qlLogo.Image = new System.Drawing.Bitmap(open.FileName);
                        if (qlLogo.Image != null)
                            ThemHinh = true;
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Removes the ticket-list entry for the selected row's rowid, passing the current user's
        /// name, and reports success; the grid itself is not changed here.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
            if (gridViewQLTT.SelectedRows.Count > 0)
            {
                System.Windows.Forms.DataGridViewRow row = gridViewQLTT.SelectedRows[0];
                if (row != null)
                {
                    System.Data.DataRow driver = (row.DataBoundItem as System.Data.DataRowView).Row;
                    if (TicketMonthProcess.deleteTicketList(driver["rowid"].ToString(), nhanvien.NameUser))
                    {
                        System.Windows.Forms.MessageBox.Show("Mở khóa thẻ thành công");
                    }
                }
            }

        }

        /// <summary>
        /// Delete key, after an OK confirmation, force-deletes the card whose id is in
        /// tb_timKiemTheChipMa, not necessarily the selected row. On success the selected grid row
        /// and the matching cached row are both removed, and the totals table is queried again.
        /// </summary>
        private void btImportDSXe_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Delete)
                return;
            if (System.Windows.Forms.MessageBox.Show(this, "Bạn có muốn xóa thẻ xe này ?", "Cảnh báo", System.Windows.Forms.MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                return;
            SmartCardProcess smartCard = new SmartCardProcess();
            smartCard.smartCard.Id = tb_timKiemTheChipMa.Text;
            SmartCardM s = SmartCardProcess.getSmartCardbyId(smartCard.smartCard.Id);
            // Quotes in the id are doubled so the Select expression keeps it as one string
            // literal; no match leaves sds null and skips the cache removal.
            System.Data.DataRow[] found = tbDSThe.Select("id='" + smartCard.smartCard.Id.Replace("'", "''") + "'");
            System.Data.DataRow sds = found.Length > 0 ? found[0] : null;
            if (SmartCardProcess.forceDeleteCard(smartCard.smartCard.Id, nhanvien.NameUser))
            {
                if (btImportDSXe.SelectedRows.Count > 0)
                    btImportDSXe.Rows.Remove(btImportDSXe.SelectedRows[0]);
                if (sds != null)
                    tbDSThe.Rows.Remove(sds);
                btImportDSXe.AutoGenerateColumns = false;
                btImportDSXe.DataSource = tbDSThe;
                tbDSTongThe = SmartCardProcess.getTotalSmartCard();
                gridViewDSTongThe.AutoGenerateColumns = false;
                gridViewDSTongThe.DataSource = tbDSTongThe;
            }
        }

        /// <summary>
        /// Queries customer tickets with the search text and hands the table to SetgridViewKH;
        /// tblKH is also what the customer Excel export uses.
        /// </summary>
        private void btTimKH_Click(object sender, System.EventArgs e)
        {
            string search = tbTimKH.Text;
            gridKH.AutoGenerateColumns = false;
            tblKH = TicketMonthProcess.getticketKH(search);
            SetgridViewKH(tblKH);
        }
        /// <summary>
        /// Activates every ticket whose first-column checkbox is ticked, then searches again so the
        /// grid shows the new statuses. A null cell or the text "false", compared in any letter
        /// case, counts as unticked. With no ticked rows an empty list is still passed.
        /// </summary>
        private void btKichHoat_Click(object sender, System.EventArgs e)
        {
            if (gridKH.DataSource != null && gridKH.Rows.Count != 0)
            {
                System.Collections.Generic.List<string> idVeKH = new System.Collections.Generic.List<string>();
                string str = "";
                foreach (System.Windows.Forms.DataGridViewRow dr in gridKH.Rows)
                {
                    if (dr.Cells[0].Value == null || dr.Cells[0].Value.ToString().ToLower() == "false")
                        continue;
                    System.Data.DataRow row = (dr.DataBoundItem as System.Data.DataRowView).Row;
                    string value = row["rowid"].ToString();
                    idVeKH.Add(value);
                    str += value + ",";
                }
                str += "-1";
                TicketMonthProcess.kichhoatVe(idVeKH, nhanvien.NameUser);
                btTimKH_Click(sender, e);
            }
        }
        /// <summary>
        /// Shows rows with status "Đã khóa" in red and others in blue, and formats the three date
        /// columns through ShortFormDateFormat.
        /// </summary>
        private void gridKH_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            if (gridKH.Columns[e.ColumnIndex].Name == "gridKHStatus" && e.Value != null)
            {
                if (e.Value.ToString() == "Đã khóa")
                    gridKH.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                else gridKH.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
            }
            if (gridKH.Columns[e.ColumnIndex].Name == "gridKHDateStart" ||
                gridKH.Columns[e.ColumnIndex].Name == "gridKHDateTC" ||
                gridKH.Columns[e.ColumnIndex].Name == "gridKHDateEnd")
            {
                ShortFormDateFormat(e);
            }

        }
        /// <summary>
        /// Space flips the first-column checkbox of every selected row; a null or "False" value
        /// becomes true and anything else becomes false.
        /// </summary>
        private void gridKH_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Space)
            {
                if (gridKH.SelectedRows.Count > 0)
                {
                    System.Windows.Forms.DataGridViewSelectedRowCollection rows = gridKH.SelectedRows;
                    foreach (System.Windows.Forms.DataGridViewRow row in rows)
                    {
                        if (row.Cells[0].Value == null || row.Cells[0].Value.ToString() == "False")
                            row.Cells[0].Value = true;
                        else row.Cells[0].Value = false;
                    }
                }
            }
        }
        /// <summary>
        /// Runs the customer export on a new thread.
        /// </summary>
        private void tbXuatExcelKH_Click(object sender, System.EventArgs e)
        {
            System.Threading.Thread thread1 = new System.Threading.Thread(new System.Threading.ThreadStart(pbtXualExcelttKH));
            thread1.Start();
        }
        /// <summary>
        /// Exports tblKH under the card-locking title; a null table skips only the export.
        /// </summary>
        private void pbtXualExcelttKH()
        {
            SetVisible(true);
            if (tblKH != null)
            {
                string MakeVariable = "EXCEL CHI TIẾT TÌNH HÌNH KHÓA THẺ THÁNG";
                ExcelController.Excel_ThongKeGiaHan(MakeVariable, tblKH);
            }
            SetVisible(false);
        }
        /// <summary>
        /// Sets the log search range to the last 30 days ending now and fills the operation-type
        /// combo, whose display and value are both the loaithaotac column.
        /// </summary>
        private void tabNhatKyHeThong_Click(object sender, System.EventArgs e)
        {
            datiNKbd.Value = System.DateTime.Now.AddDays(-30);
            datiNKkt.Value = System.DateTime.Now;
            cbNKThaoTac.DataSource = C.Controller.LogProcess.getLoaiThaoTac();
            cbNKThaoTac.DisplayMember = "loaithaotac";
            cbNKThaoTac.ValueMember = "loaithaotac";
        }
        /// <summary>
        /// Counts matching log rows first; at 10000 or more a warning dialog decides whether the
        /// rows are loaded, and below that they load directly. This search is limited to the chosen
        /// date range.
        /// </summary>
        private void butoNKXem_Click(object sender, System.EventArgs e)
        {
            dagrNK.AutoGenerateColumns = false;
            if (C.Controller.LogProcess.countgetNhatKy(tbNKTim.Text, cbNKThaoTac.Text,
                datiNKbd.Value, datiNKkt.Value) >= 10000)
            {
                if (System.Windows.Forms.MessageBox.Show(this, "Lượt truy vấn quá lớn, bạn có thể thêm tùy chọn để tìm hoặc giảm khoảng thời gian !"
                    , "Cảnh báo", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                    dagrNK.DataSource = C.Controller.LogProcess.getNhatKy(tbNKTim.Text, cbNKThaoTac.Text,
                    datiNKbd.Value, datiNKkt.Value);
            }
            else dagrNK.DataSource = C.Controller.LogProcess.getNhatKy(tbNKTim.Text, cbNKThaoTac.Text,
                    datiNKbd.Value, datiNKkt.Value);
        }
        /// <summary>
        /// Same as the dated search but without a date range, using the text and operation type
        /// only.
        /// </summary>
        private void butoNKXemTc_Click(object sender, System.EventArgs e)
        {
            dagrNK.AutoGenerateColumns = false;
            if (C.Controller.LogProcess.countGetNhatKyAll(tbNKTim.Text, cbNKThaoTac.Text) >= 10000)
            {
                if (System.Windows.Forms.MessageBox.Show(this, "Lượt truy vấn quá lớn, bạn có thể thêm tùy chọn để tìm hoặc giảm khoảng thời gian !"
                    , "Cảnh báo", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                    dagrNK.DataSource = C.Controller.LogProcess.getNhatKyAll(tbNKTim.Text, cbNKThaoTac.Text);
            }
            else dagrNK.DataSource = C.Controller.LogProcess.getNhatKyAll(tbNKTim.Text, cbNKThaoTac.Text);
        }
        /// <summary>
        /// Shows the selected log entry's type, user, date, machine and details in the side labels.
        /// </summary>
        private void dagrNK_SelectionChanged(object sender, System.EventArgs e)
        {
            if (dagrNK.SelectedRows.Count > 0)
            {
                System.Data.DataRow rowSelect = (dagrNK.SelectedRows[0].DataBoundItem as System.Data.DataRowView).Row;
                labeNKLoaiXL.Text = rowSelect["LoaiThaoTac"].ToString();
                labeNKNXl.Text = rowSelect["NguoiXuLy"].ToString();
                labeNKNgay.Text = rowSelect["NgayXuly"].ToString();
                labeNKMay.Text = rowSelect["May"].ToString();
                riteNKND.Text = rowSelect["ThongTin"].ToString();
            }
        }
        /// <summary>
        /// Runs the log export on a new thread.
        /// </summary>
        private void butoNKExcel_Click(object sender, System.EventArgs e)
        {
            System.Threading.Thread thread1 = new System.Threading.Thread(new System.Threading.ThreadStart(pbtXualExcelNhatKyHeThong));
            thread1.Start();
        }
        /// <summary>
        /// Exports the grid's current rows with a header giving the date range as dd/MM/yyyy and
        /// the search text joined with the operation type. The grid source is cast to DataTable,
        /// which matches what the log searches bind.
        /// </summary>
        private void pbtXualExcelNhatKyHeThong()
        {
            SetVisible(true);
            if (dagrNK.DataSource != null)
            {
                string MakeVariable = "EXCEL CHI TIẾT NHẬT KÝ HỆ THỐNG";
                string ThoiGian = "";
                string AllQuery = "";
                System.DateTime NBD = System.DateTime.MinValue;
                System.DateTime NdataEnd = System.DateTime.MinValue;
                ThoiGian = "TỪ " + datiNKbd.Value.ToString("dd/MM/yyyy ") + " ĐẾN" + datiNKkt.Value.ToString("dd/MM/yyyy ");
                AllQuery = getTimKiemNKHT() + " - " + getLoaiThaoTacHT();
                ExcelController.Excel_ThongKeNhatkyHT(MakeVariable, ThoiGian, AllQuery, (System.Data.DataTable)dagrNK.DataSource);
            }
            SetVisible(false);
        }
        /// <summary>
        /// Loads parking capacity settings into text boxes. Each stored value is a string parsed
        /// with TryParse, so a missing or non-numeric value appears as 0. The blacklisted plates
        /// are loaded only when settings exist, and any exception leaves the boxes as they were.
        /// </summary>
        private void tabThietLapRaVao_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetCard setcard = SetCardProcess.getSetCard();
                if (setcard != null)
                {
                    int count = 0;
                    int.TryParse(setcard.TotalSpace, out count);
                    tbSucChua.Text = count.ToString();
                    int vitricho = 0;
                    int.TryParse(setcard.TicketSpace, out vitricho);
                    tbSucChuaVT.Text = vitricho.ToString();
                    int vtmin = 0;
                    int.TryParse(setcard.TicketLimit, out vtmin);
                    tbHanMucVT.Text = vtmin.ToString();
                    int qdmin = 0;
                    int.TryParse(setcard.NightLitmit, out qdmin);
                    tbHanMucQD.Text = qdmin.ToString();
                    blackDigit = C.Controller.BlackDigit.getDigit();
                }
            }
            catch
            {

            }
        }
    }
}
#pragma warning restore
