/*
 * Looks up entries and exits for a time range under one of four queries (all, exited, still in
 * the lot, lost card), filtered by card number, plate, card code, vehicle type and the staff who
 * let the vehicle in or out. Selecting a row shows its two entry and two exit photos; a click on a
 * photo opens it in ImageViewerForm. The screen exports the shown rows with the query's totals,
 * records a lost card on the selected car, and lets the administrator remove a stray entry (a car
 * still in the lot) with the Delete key; P prints the selected exit's receipt.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using LorveLio.C.Other.Printer;

namespace LorveLio
{
    public partial class AccessLookupForm : LegacyFeatureFormBase
    {
        /// <summary>
        /// The acting user. Its name decides who counts as "admin" (compared case-insensitively)
        /// and is recorded as the exit staff on lost-card saves and passed to deleteRecycle. The
        /// constructor guarantees it is never null.
        /// </summary>
        private readonly UserCar nhanvien;

        public AccessLookupForm()
            : this(null)
        {
        }

        public AccessLookupForm(UserCar user)
        {
            nhanvien = user ?? new UserCar { NameUser = UserActivityLogger.CurrentUserName };
            InitializeComponent();
            // Stops here in the designer, so no data is loaded at design time.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;
            ConfigureDesignerFeature("Tra cứu vào ra", "tabControlPanel36");
            ConfigureCardReceiver("txtMaVach");
            // Index 0 is "Xe vào ra", the same query butTim's default branch runs.
            cbLoaiTruyVan.SelectedIndex = 0;
            LoadFilterLists();
            // Both pickers get today's date. With the designer times of 00:00 and 23:59 on GioVao
            // and GioRa, the default range runs from today 00:00:00 to today 23:59:00.
            NgayVao.Value = DateTime.Now;
            NgayRa.Value = DateTime.Now;
            // Without the right to see reports only the administrator sees the amounts.
            SetCard sc = SetCardProcess.getSetCard();
            // If sc is null, the cost column stays visible. IsSeeReport counts as off when it
            // reads "false" in any case or "0".
            if (sc != null && (sc.IsSeeReport.ToLower() == "false" || sc.IsSeeReport == "0") && nhanvien.NameUser.ToLower() != "admin")
                mgia.Visible = false;
            // Handlers are attached only after the lists and defaults are set, so none of them
            // runs during setup.
            butTim.Click += butTim_Click;
            btDSMatThe.Click += btDSMatThe_Click;
            btLuuMatThe.Click += btLuuMatThe_Click;
            GridViewV.SelectionChanged += GridViewV_SelectionChanged;
            GridViewV.KeyDown += GridViewV_KeyDown;
            GridViewV.CellFormatting += GridViewV_CellFormatting;
            foreach (PictureBox picture in new[] { pic1, pic2, pic3, pic4 })
                picture.Click += OpenPhoto;
        }

        /// <summary>
        /// Fills the vehicle-type and staff lists, each led by a "Tất cả" row that turns its filter
        /// off.
        /// </summary>
        private void LoadFilterLists()
        {
            DataTable parts = PartProcess.getPart();
            if (parts != null)
            {
                DataRow all = parts.NewRow();
                // If the table rejects the id or name values, the catch leaves the list bound
                // without the "Tất cả" row. The first real type is then selected, and getIdPart
                // always filters.
                try
                {
                    all["id"] = "-1";
                    all["name"] = "Tất cả";
                    // Inserting at position 0 makes "Tất cả" the row that binding selects first,
                    // so every filter starts off.
                    parts.Rows.InsertAt(all, 0);
                }
                catch { }
                cbIDPart.DataSource = parts;
                cbIDPart.ValueMember = "id";
                cbIDPart.DisplayMember = "name";
            }
            DataTable staff = UserCarProcess.getUserCar(true);
            if (staff != null)
            {
                DataRow all = staff.NewRow();
                all["id"] = "-1";
                all["nameuser"] = "Tất cả";
                staff.Rows.InsertAt(all, 0);
                // Each combo gets its own copy. Two controls bound to one table in the same
                // BindingContext share a current position, so choosing an entry staff member would
                // also move the exit list.
                cb_nhanvienV.DataSource = staff.Copy();
                cb_nhanvienV.ValueMember = "id";
                cb_nhanvienV.DisplayMember = "nameuser";
                cb_nhanvienR.DataSource = staff.Copy();
                cb_nhanvienR.ValueMember = "id";
                cb_nhanvienR.DisplayMember = "nameuser";
            }
        }

        private DateTime getTimeStartVR()
        {
            // Takes the day from NgayVao and only the hour and minute from GioVao, with seconds at
            // zero. For example, 15/03 with 07:45 gives 15/03 07:45:00.
            return new DateTime(NgayVao.Value.Year, NgayVao.Value.Month, NgayVao.Value.Day, GioVao.Value.Hour, GioVao.Value.Minute, 0);
        }

        private DateTime getTimeEndVR()
        {
            // Seconds are dropped, so GioRa's 23:59:59 becomes 23:59:00.
            return new DateTime(NgayRa.Value.Year, NgayRa.Value.Month, NgayRa.Value.Day, GioRa.Value.Hour, GioRa.Value.Minute, 0);
        }

        private string getIdInVR()
        {
            // Returns an SQL fragment that butTim appends to the query, or an empty string for
            // "Tất cả". It filters on the shown staff name, not the id, and doubles quotes: a name
            // "a'b" yields " and idin = 'a''b'".
            return cb_nhanvienV.Text.ToLower() == "tất cả" ? "" : " and idin = '" + cb_nhanvienV.Text.Replace("'", "''") + "'";
        }

        private string getIdOutVR()
        {
            return cb_nhanvienR.Text.ToLower() == "tất cả" ? "" : " and idout = '" + cb_nhanvienR.Text.Replace("'", "''") + "'";
        }

        private string getIdPart()
        {
            // Unlike the staff filters, this one uses the selected id from the bound "id" column,
            // not the shown name.
            return cbIDPart.Text.ToLower() == "tất cả" ? "" : " and idpart = '" + cbIDPart.SelectedValue.ToString().Replace("'", "''") + "'";
        }

        private void butTim_Click(object sender, EventArgs e)
        {
            string batdau = getTimeStartVR().ToString("yyyy-MM-dd HH:mm:00");
            string ketthuc = getTimeEndVR().ToString("yyyy-MM-dd HH:mm:00");
            DataTable dtable;
            // The query text must match an item exactly. Any other text falls to the all-entries
            // query.
            switch (cbLoaiTruyVan.Text)
            {
                case "Xe đã ra":
                    dtable = CarProcess.getXeDaRa(batdau, ketthuc, getIdInVR(), getIdOutVR(), TBStt.Text, txtBienSo.Text, txtMaVach.Text, getIdPart());
                    break;
                case "Xe chưa ra":
                    dtable = CarProcess.getXeChuaRa(batdau, ketthuc, getIdInVR(), getIdOutVR(), TBStt.Text, txtBienSo.Text, txtMaVach.Text, getIdPart());
                    break;
                case "Xe mất thẻ":
                    dtable = CarProcess.getXeMaTthe(batdau, ketthuc, getIdInVR(), getIdOutVR(), TBStt.Text, txtBienSo.Text, txtMaVach.Text, getIdPart());
                    break;
                default:
                    dtable = CarProcess.getXeVaoRa(batdau, ketthuc, getIdInVR(), getIdOutVR(), TBStt.Text, txtBienSo.Text, txtMaVach.Text, getIdPart());
                    break;
            }
            // This must be off before binding so the grid shows only the 16 designer columns,
            // matched by DataPropertyName. Other table columns such as Images stay in the DataRow
            // for SelectionChanged to read.
            GridViewV.AutoGenerateColumns = false;
            // A null result leaves the previous rows on screen.
            if (dtable != null)
                GridViewPerformance.Bind(GridViewV, dtable);
        }

        private DataRow SelectedDataRow()
        {
            // MultiSelect is off and selection is full-row, so there is at most one selected row.
            // The method returns null when nothing is selected or the row isn't backed by a
            // DataRowView.
            if (GridViewV.SelectedRows.Count <= 0) return null;
            DataRowView view = GridViewV.SelectedRows[0].DataBoundItem as DataRowView;
            return view == null ? null : view.Row;
        }

        private void GridViewV_SelectionChanged(object sender, EventArgs e)
        {
            DataRow dataRow = SelectedDataRow();
            if (dataRow == null) return;
            Car car = new Car();
            car.TimeStart = (DateTime)dataRow["TimeStart"];
            // A car still in the lot has DBNull here, whose ToString is empty. TimeEnd is then
            // left as the new Car has it.
            if (dataRow["TimeEnd"].ToString() != "")
                car.TimeEnd = (DateTime)dataRow["TimeEnd"];
            car.Image = dataRow["Images"].ToString();
            car.Image2 = dataRow["Images2"].ToString();
            car.Image3 = dataRow["Images3"].ToString();
            car.Image4 = dataRow["Images4"].ToString();
            // Entry photos are looked up under "XeVao" and the entry day, exit photos under "XeRa"
            // and the exit day.
            ReplaceImage(pic1, SaveDb.ShowImage("XeVao", car.TimeStart.ToString("yyyy-MM-dd"), car.Image));
            ReplaceImage(pic2, SaveDb.ShowImage("XeVao", car.TimeStart.ToString("yyyy-MM-dd"), car.Image2));
            ReplaceImage(pic3, SaveDb.ShowImage("XeRa", car.TimeEnd.ToString("yyyy-MM-dd"), car.Image3));
            ReplaceImage(pic4, SaveDb.ShowImage("XeRa", car.TimeEnd.ToString("yyyy-MM-dd"), car.Image4));
            // An exited car becomes the receipt that the P key prints.
            if (dataRow["IdOut"].ToString() != "")
            {
                // This runs only when IdOut is set. Rows without an exit leave PrintController.car
                // as it was.
                car.Cost = dataRow["Cost"].ToString();
                car.IdOut = dataRow["idOut"].ToString();
                car.Digit = dataRow["digit"].ToString();
                car.IdPart = dataRow["name"].ToString();
                PrintController.car = car;
            }
        }

        /// <summary>
        /// Gives the box its new photo and disposes the one it replaces.
        /// </summary>
        private static void ReplaceImage(PictureBox pictureBox, Image image)
        {
            Image previous = pictureBox.Image;
            // The new image is assigned before the old one is disposed, so the box never holds a
            // disposed image. The reference check keeps a reused instance alive.
            pictureBox.Image = image;
            if (previous != null && !ReferenceEquals(previous, image))
                previous.Dispose();
        }

        private void OpenPhoto(object sender, EventArgs e)
        {
            PictureBox picture = (PictureBox)sender;
            // Clicking an empty box does nothing.
            if (picture.Image == null) return;
            string title = picture == pic1 || picture == pic2 ? "Ảnh xe vào" : "Ảnh xe ra";
            // The viewer is modal and disposed when it closes. It receives the box's own Image
            // instance.
            using (ImageViewerForm viewer = new ImageViewerForm(picture.Image, title))
                viewer.ShowDialog(this);
        }

        private void GridViewV_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a plain P matches, not Shift+P or Ctrl+P.
            if (e.KeyData == Keys.P)
            {
                PrintController.Print_Info_Parking();
            }
            else if (e.KeyData == Keys.Delete)
            {
                // Only the administrator removes a stray entry, and only one still in the lot.
                DataRow dataRow = SelectedDataRow();
                // A non-empty timeend means the car has left, so the row cannot be deleted.
                if (dataRow == null || dataRow["timeend"].ToString() != "")
                    return;
                if (nhanvien.NameUser.ToLower() != "admin")
                    return;
                if (MessageBox.Show(this, "Xóa xe rác ?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // On success the search re-runs with the current filters to drop the deleted
                    // row. On failure the grid is unchanged.
                    if (CarProcess.deleteRecycle(dataRow["id"].ToString(), dataRow["timestart"].ToString(), nhanvien.NameUser))
                        butTim_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Shows rows with a lost-card fee in red and the others in blue.
        /// </summary>
        private void GridViewV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // RowIndex -1 is the header row.
            if (e.RowIndex == -1 || e.Value == null)
                return;
            // The check compares the raw cell value's text with "0" and colours the whole row, not
            // just the cell.
            if (GridViewV.Columns[e.ColumnIndex].Name == "mmatthe")
                GridViewV.Rows[e.RowIndex].DefaultCellStyle.ForeColor = e.Value.ToString() != "0" ? Color.Red : Color.Blue;
        }

        /// <summary>
        /// Frees the selected car's card, closes its latest turn with the lost-card fee and, for a
        /// monthly ticket under the per-turn ticket type, marks the ticket lost; the row then shows
        /// the fee, the exit and the amount.
        /// </summary>
        private void btLuuMatThe_Click(object sender, EventArgs e)
        {
            DataRow dataRow = SelectedDataRow();
            if (dataRow == null)
                return;
            if (MessageBox.Show(this, "Bạn có muốn lưu mất thẻ ?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            // If the card cannot be freed, nothing else happens.
            if (!SmartCardProcess.deleteCard(dataRow["id"].ToString()))
                return;
            CarProcess cp = new CarProcess(dataRow["id"].ToString(), this);
            cp.checkExist(false);
            // IdOut is set before setLuuMatThe, which returns the fee text or an empty string on
            // failure.
            cp.Car.IdOut = nhanvien.NameUser;
            string strLostCard = CarProcess.setLuuMatThe(cp);
            if (strLostCard == "")
                return;
            // The condition short-circuits. Without a monthly ticket, or when TicketType is "1",
            // the monthly step is skipped. Otherwise the row updates only if setLuuMatTheThang
            // succeeds.
            if (dataRow["idticketmonth"].ToString() == "" || MyServerConfig.serverConfigObj.TicketType == "1"
                || TicketMonthProcess.setLuuMatTheThang(dataRow["id"].ToString(), nhanvien.NameUser))
            {
                dataRow["matthe"] = SetCardProcess.getSetCard().LostCard.ToString();
                // An exit that is already recorded keeps its time and staff. Only an open turn
                // gets the current time and user.
                if (dataRow["Timeend"].ToString() == "")
                {
                    dataRow["TimeEnd"] = DateTime.Now;
                    dataRow["idout"] = nhanvien.NameUser;
                }
                // Editing the bound DataRow refreshes the grid without a new search.
                dataRow["cost"] = strLostCard;
                MessageBox.Show(this, "Lưu mất thẻ thành công");
            }
        }

        /// <summary>
        /// Writes the shown rows and the totals of the chosen query, for the current filters, to
        /// a workbook and opens it.
        /// </summary>
        private void btDSMatThe_Click(object sender, EventArgs e)
        {
            // Returns early when the grid's source isn't a DataTable, for example before any
            // search.
            DataTable shown = GridViewV.DataSource as DataTable;
            if (shown == null)
                return;
            // The totals come from a fresh query on the filters as they stand now, not on those of
            // the last search.
            DateTime timestart = getTimeStartVR(), timeend = getTimeEndVR();
            string batdau = timestart.ToString("yyyy-MM-dd HH:mm:00");
            string ketthuc = timeend.ToString("yyyy-MM-dd HH:mm:00");
            DataSet dataExcel = new DataSet();
            // A DataTable can belong to only one DataSet, so a copy is added. Table 0 holds the
            // rows and table 1 the totals, and the grid's own table is left alone.
            dataExcel.Tables.Add(shown.Copy());
            string fileName;
            Action<DataSet, string, string, string> write;
            switch (cbLoaiTruyVan.Text)
            {
                case "Xe đã ra":
                    dataExcel.Tables.Add(CarProcess.getXeDaRaTotal(batdau, ketthuc, getIdInVR(), getIdOutVR(), TBStt.Text, txtBienSo.Text, txtMaVach.Text, getIdPart()));
                    fileName = "Danh sách xe đã ra  "; write = ExcelFileController.Excel_XeDaRa;
                    break;
                case "Xe chưa ra":
                    dataExcel.Tables.Add(CarProcess.getXeChuaRaTotal(batdau, ketthuc, getIdInVR(), getIdOutVR(), TBStt.Text, txtBienSo.Text, txtMaVach.Text, getIdPart()));
                    fileName = "Danh sách xe chưa ra "; write = ExcelFileController.Excel_XeChuaRa;
                    break;
                case "Xe mất thẻ":
                    dataExcel.Tables.Add(CarProcess.getXeMaTtheTotal(batdau, ketthuc, getIdInVR(), getIdOutVR(), TBStt.Text, txtBienSo.Text, txtMaVach.Text, getIdPart()));
                    fileName = "Danh sách xe mất thẻ "; write = ExcelFileController.Excel_XeMatThe;
                    break;
                default:
                    dataExcel.Tables.Add(CarProcess.getXeVaoRaTotal(batdau, ketthuc, getIdInVR(), getIdOutVR(), TBStt.Text, txtBienSo.Text, txtMaVach.Text, getIdPart()));
                    fileName = "Danh sách xe ra vào "; write = ExcelFileController.Excel_XeRaVao;
                    break;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The suggested name is the query's prefix, the start day as dd-MM-yyyy and
                // ".xlsx".
                dialog.FileName = fileName + timestart.ToString("dd-MM-yyyy") + ".xlsx";
                dialog.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                dialog.RestoreDirectory = true;
                // Picking an existing file raises no prompt. The writer receives that path as is.
                dialog.OverwritePrompt = false;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    // The range is passed as display text to the minute, alongside both tables and
                    // the chosen path.
                    write(dataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"), dialog.FileName);
                }
                catch (Exception ex)
                {
                    // On failure the message is shown and the file is not opened.
                    MessageBox.Show(this, "Couldn't create Excel file.\r\nException: " + ex.Message);
                    return;
                }
                // UseShellExecute opens the workbook with the program registered for .xlsx.
                // Without it, starting a document path fails on runtimes where the default is
                // false.
                Process.Start(new ProcessStartInfo(dialog.FileName) { UseShellExecute = true });
            }
        }
    }
}
