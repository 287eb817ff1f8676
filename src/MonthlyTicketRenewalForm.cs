/*
 * Renews monthly tickets, as MainForm1's "Tra cứu / gia hạn vé tháng" tab did: TÌM THẺ lists the
 * current tickets that match the search text and, when a number is given, expire within that many
 * days. Ticked rows are renewed either up to the chosen expiry date or by a number of days added
 * to each ticket's own expiry; TicketMonthProcess writes the new ticket rows and their ticketlog
 * entries, and the list is searched again so it shows the new expiry dates. A tapped card's code
 * goes into the search box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class MonthlyTicketRenewalForm : LegacyFeatureFormBase
    {
        /// <summary>The last search result, which the Excel export writes.</summary>
        private DataTable tblDSGiahan_Hethan;

        public MonthlyTicketRenewalForm()
        {
            InitializeComponent();
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;

            ConfigureDesignerFeature("Gia hạn vé tháng", "tabControlPanel18");
            ConfigureCardReceiver("txtMaTheDT");
            comNgayBDDT.Value = DateTime.Now;
            comNgayHetHanDT.Value = DateTime.Now.AddMonths(1);
            btTimHH.Click += btTimHH_Click;
            btGiaHanTNgay.Click += btGiaHanTheoNgay;
            btGiaHanDonThang.Click += btGiaHanDonThang_Click;
            btExcelTTGH.Click += btExcelTTGH_Click;
            gridViewDT.KeyDown += gridViewDT_KeyDown;
            gridViewDT.CellFormatting += gridViewDT_CellFormatting;
            btTimHH_Click(null, EventArgs.Empty);
        }

        private void btTimHH_Click(object sender, EventArgs e)
        {
            // Without a number of days the expiry is not checked.
            int day;
            if (!int.TryParse(textBoxHH.Text, out day))
                day = -1;
            gridViewDT.AutoGenerateColumns = false;
            tblDSGiahan_Hethan = TicketMonthProcess.getticketHH(txtMaTheDT.Text.Trim(), day);
            GridViewPerformance.Bind(gridViewDT, tblDSGiahan_Hethan);
            lbThongBaoDT.Text = "Tìm thấy " + tblDSGiahan_Hethan.Rows.Count + " vé.";
        }

        /// <summary>Space ticks or unticks the selected rows.</summary>
        private void gridViewDT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Space) return;
            foreach (DataGridViewRow row in gridViewDT.SelectedRows)
                row.Cells[0].Value = !(row.Cells[0].Value is bool && (bool)row.Cells[0].Value);
            e.Handled = true;
        }

        private void gridViewDT_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.Value == null) return;
            string name = gridViewDT.Columns[e.ColumnIndex].Name;
            if (name == "gridViewDTStatus")
                gridViewDT.Rows[e.RowIndex].DefaultCellStyle.ForeColor = e.Value.ToString() == "Hết hạn" ? ModernTheme.Danger : ModernTheme.Primary;
            else if (name == "gridDTDateStart" || name == "gridDTDateEnd")
            {
                DateTime date;
                if (DateTime.TryParse(e.Value.ToString(), out date))
                {
                    e.Value = date.ToString("dd/MM/yy");
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// The rowids of the ticked rows, after the user has confirmed their number; null when
        /// the list is empty or the user declines.
        /// </summary>
        private List<string> ConfirmedRowIds()
        {
            gridViewDT.EndEdit();
            if (gridViewDT.DataSource == null || gridViewDT.Rows.Count == 0)
                return null;
            var list = new List<string>();
            foreach (DataGridViewRow row in gridViewDT.Rows)
            {
                if (!(row.Cells[0].Value is bool) || !(bool)row.Cells[0].Value) continue;
                var view = row.DataBoundItem as DataRowView;
                if (view != null) list.Add(view.Row["rowid"].ToString());
            }
            if (MessageBox.Show(this, "Gia hạn " + list.Count + " dòng đã chọn", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.No)
                return null;
            return list;
        }

        private void btGiaHanTheoNgay(object sender, EventArgs e)
        {
            var list = ConfirmedRowIds();
            if (list == null) return;
            bool renewed = TicketMonthProcess.giahanVe(list, comNgayBDDT.Value, comNgayHetHanDT.Value, UserActivityLogger.CurrentUserName);
            AfterRenewal(renewed, "đến ngày " + comNgayHetHanDT.Value.ToString("dd/MM/yyyy"), list.Count);
        }

        private void btGiaHanDonThang_Click(object sender, EventArgs e)
        {
            var list = ConfirmedRowIds();
            if (list == null) return;
            bool renewed = TicketMonthProcess.giahanVe(list, tbAddMonth.Text.Trim(), UserActivityLogger.CurrentUserName);
            AfterRenewal(renewed, "thêm " + tbAddMonth.Text.Trim() + " ngày", list.Count);
        }

        private void AfterRenewal(bool renewed, string how, int count)
        {
            if (renewed)
                UserActivityLogger.Write("Gia hạn vé tháng", "Gia hạn vé tháng", "Gia hạn " + count + " vé " + how);
            btTimHH_Click(null, EventArgs.Empty);
            lbThongBaoDT.Text = renewed ? "Đã gia hạn " + count + " vé " + how + "." : "Không có vé nào được gia hạn.";
        }

        private void btExcelTTGH_Click(object sender, EventArgs e)
        {
            if (tblDSGiahan_Hethan == null) return;
            using (var dialog = new SaveFileDialog())
            {
                dialog.FileName = "Chi tiết tình hình gia hạn vé tháng " + DateTime.Now.ToString("dd-MM-yyyy") + ".xlsx";
                dialog.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    ExcelFileController.Excel_ThongKeGiaHan("EXCEL CHI TIẾT TÌNH HÌNH GIA HẠN VÉ THÁNG", tblDSGiahan_Hethan, dialog.FileName);
                    UserActivityLogger.Write("Xuất Excel", "Gia hạn vé tháng", dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Couldn't create Excel file.\r\nException: " + ex.Message);
                }
            }
        }
    }
}
