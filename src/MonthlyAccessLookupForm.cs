/*
 * Shows monthly-pass entry and exit records for a time range, plate and company, and exports the
 * shown rows to a workbook. The constructor fills the company list, sets the default range, wires
 * the search button, the Enter key in the plate box and the export button, then runs a first
 * search. Search and Export both build the range from FromDate and ToDate, so the report header
 * matches the query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
    public partial class MonthlyAccessLookupForm : LegacyFeatureFormBase
    {
        public MonthlyAccessLookupForm()
        {
            InitializeComponent();
            // Stops here in the designer, so no data is loaded at design time.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;
            ConfigureDesignerFeature("Tra cứu vào ra vé tháng", "tabControlPanel37");
            ConfigureCardReceiver("tbBienSoVt");
            NgayVaoVT.Value = DateTime.Now.Date;
            NgayRaVT.Value = DateTime.Now;
            DataTable companies = TicketMonthProcess.getTicketCty();
            cbCongTyVt.DataSource = companies;
            cbCongTyVt.DisplayMember = "company";
            cbCongTyVt.ValueMember = "company";
            // Binding selects the first company, so the text is cleared to start the search with
            // no company filter.
            cbCongTyVt.SelectedIndex = -1;
            btTimVT.Click += Search;
            tbBienSoVt.KeyDown += SearchOnEnter;
            btXuatExcelVT.Click += Export;
            Search(null, EventArgs.Empty);
        }

        /// <summary>
        /// Joins the date picker with the hour and minute of the time picker, and drops seconds. By
        /// default this gives today at 00:00.
        /// </summary>
        private DateTime FromDate() { return new DateTime(NgayVaoVT.Value.Year, NgayVaoVT.Value.Month, NgayVaoVT.Value.Day, GioVaoVT.Value.Hour, GioVaoVT.Value.Minute, 0); }
        /// <summary>
        /// The date is today, but the hour and minute come from GioRaVT, whose designer value is
        /// 23:59, so the default end is today at 23:59.
        /// </summary>
        private DateTime ToDate() { return new DateTime(NgayRaVT.Value.Year, NgayRaVT.Value.Month, NgayRaVT.Value.Day, GioRaVT.Value.Hour, GioRaVT.Value.Minute, 0); }
        /// <summary>
        /// Suppressing the key press keeps the Enter key from reaching the text box after the
        /// search starts.
        /// </summary>
        private void SearchOnEnter(object sender, KeyEventArgs e) { if (e.KeyCode != Keys.Return) return; e.SuppressKeyPress = true; Search(sender, e); }
        private void Search(object sender, EventArgs e) { gridVaoRaVT.AutoGenerateColumns = false; GridViewPerformance.Bind(gridVaoRaVT, CarProcess.getXeVaoRaVT(FromDate().ToString("yyyy-MM-dd HH:mm:00"), ToDate().ToString("yyyy-MM-dd HH:mm:00"), string.Empty, tbBienSoVt.Text.Trim(), cbCongTyVt.Text.Trim())); }
        private void Export(object sender, EventArgs e)
        {
            // Nothing is exported when the grid is empty.
            if (gridVaoRaVT.Rows.Count == 0) return;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = "Tra cuu vao ra ve thang " + DateTime.Now.ToString("dd-MM-yyyy") + ".xlsx";
                dialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // The row count needs no adjustment, because the grid does not allow users to add
                // rows and so has no new-row placeholder.
                GridExcelExporter.ExportReport(gridVaoRaVT, dialog.FileName, "Chi tiết", "TRA CỨU VÀO RA VÉ THÁNG", "Từ " + FromDate().ToString("dd/MM/yyyy HH:mm") + " đến " + ToDate().ToString("dd/MM/yyyy HH:mm"), new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("Số lượt", gridVaoRaVT.Rows.Count.ToString()) });
                UserActivityLogger.Write("Xuất Excel", "Tra cứu vào ra vé tháng", dialog.FileName);
                Process.Start(new ProcessStartInfo(dialog.FileName) { UseShellExecute = true });
            }
        }
    }
}
