/*
 * Drives a two-tab screen: one tab summarises and lists entry/exit invoices for a date range and
 * status, the other lists monthly-ticket invoice records and lets staff tick pending ones and
 * publish them singly or as one combined invoice. Each load reads a DataSet of named summary and
 * detail tables, binds the detail table to a grid, hides and relabels columns, and writes the
 * summary into label cards. The monthly tab keeps its bound table in monthlyData, and the ticked,
 * still-pending rows of that table drive the selection counters, the button states and both
 * publish flows. The changingMonthlySelection flag mutes per-cell summary updates during bulk
 * changes, and each query, publish and export is written to the activity log.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
    public partial class ElectronicInvoiceStatisticsForm : Form
    {
        /// <summary>
        /// Sets the default filters (first of the current month to today, first item of each combo)
        /// and defers both data loads to the Shown event.
        /// </summary>
        public ElectronicInvoiceStatisticsForm()
        {
            InitializeComponent();

            // When the form is opened in the Windows Forms designer the runtime setup below is
            // skipped, so the theme, default values and Shown handler are never applied at design
            // time.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            ModernTheme.Apply(this);

            var monthStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpFrom.Value = monthStart;
            dtpTo.Value = DateTime.Today;
            cboStatus.SelectedIndex = 0;
            cboDateMode.SelectedIndex = 0;
            dtpMonthlyFrom.Value = monthStart;
            dtpMonthlyTo.Value = DateTime.Today;
            cboMonthlyStatus.SelectedIndex = 0;
            // Both publish buttons start disabled, and only UpdateMonthlySelectionSummary ever
            // enables them, once pending rows are ticked.
            btnMonthlyPublishSingle.Enabled = false;
            btnMonthlyPublishCombined.Enabled = false;

            // Loading from Shown rather than here means the queries, and any message box they
            // raise, run after the window is on screen.
            Shown += ElectronicInvoiceStatisticsForm_Shown;
        }

        /// <summary>
        /// Loads both tabs on first display; monthlyLoaded is then true unless the monthly load
        /// returned early.
        /// </summary>
        private void ElectronicInvoiceStatisticsForm_Shown(object sender, EventArgs e)
        {
            LoadStatistics();
            LoadMonthlyStatistics();
        }

        /// <summary>
        /// Loads the monthly tab on its first visit only when the startup load did not complete;
        /// later refreshes come from the search buttons or a publish.
        /// </summary>
        private void invoiceTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (invoiceTabs.SelectedTab == tabMonthly && !monthlyLoaded)
                LoadMonthlyStatistics();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadStatistics();
        }

        /// <summary>
        /// Resets every entry/exit filter, including the search text, to the constructor's defaults
        /// and reloads.
        /// </summary>
        private void btnThisMonth_Click(object sender, EventArgs e)
        {
            dtpFrom.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpTo.Value = DateTime.Today;
            cboStatus.SelectedIndex = 0;
            cboDateMode.SelectedIndex = 0;
            txtSearch.Clear();
            LoadStatistics();
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            ExportGrid(
                gridInvoices,
                "Thong-ke-HDDT-xe-vao-ra",
                "Hoa don xe vao ra",
                "Hóa đơn xe vào/ra"
            );
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            // Marking the key press suppressed keeps the Enter character out of the text box and
            // stops the beep a single-line box gives for it.
            e.SuppressKeyPress = true;
            LoadStatistics();
        }

        /// <summary>
        /// Queries entry/exit invoices for the filter controls, fills the summary cards and grid,
        /// and logs the search. A reversed date range is rejected before any query. The buttons are
        /// disabled and a wait cursor shown for the duration, and the finally block restores them
        /// on every path, including the early return after a query error.
        /// </summary>
        private void LoadStatistics()
        {
            var fromDate = dtpFrom.Value.Date;
            var toDate = dtpTo.Value.Date;

            if (toDate < fromDate)
            {
                MessageBox.Show(
                    this,
                    "Ngày kết thúc phải lớn hơn hoặc bằng ngày bắt đầu.",
                    "Thống kê hóa đơn điện tử",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }

            // Maps the status combo to the query value: index 0 (all) gives -1, index 1 gives 1
            // and index 2 gives 0, so reordering the combo's items changes the filter without any
            // error.
            var status = -1;
            if (cboStatus.SelectedIndex == 1)
                status = 1;
            if (cboStatus.SelectedIndex == 2)
                status = 0;

            // Date mode 1 is chosen only for the second combo item, the invoice push time;
            // anything else, including no selection, filters on exit time (0).
            var dateMode = cboDateMode.SelectedIndex == 1 ? 1 : 0;
            // The previous UseWaitCursor value is saved so the finally block restores it rather
            // than forcing it off.
            var useWaitCursor = UseWaitCursor;

            btnSearch.Enabled = false;
            btnThisMonth.Enabled = false;
            UseWaitCursor = true;

            try
            {
                // The upper bound is midnight after the chosen end date, so a range from the 1st
                // to the 31st is sent as the 1st 00:00 to the following 1st 00:00 and the whole
                // last day is covered. The search text is passed untrimmed.
                var dataSet = ElectronicInvoiceStatisticsProcess.Read(
                    fromDate,
                    toDate.AddDays(1),
                    status,
                    dateMode,
                    0,
                    txtSearch.Text
                );

                // Failure is detected only through LastError being non-blank after the call; on
                // failure the grid and cards keep their previous contents.
                if (!string.IsNullOrWhiteSpace(
                    ElectronicInvoiceStatisticsProcess.LastError
                ))
                {
                    MessageBox.Show(
                        this,
                        "Không thể tải dữ liệu hóa đơn xe vào/ra.\r\n" +
                        ElectronicInvoiceStatisticsProcess.LastError,
                        "Lỗi truy vấn",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                    return;
                }

                // Either table may be absent; a null summary shows zeros through ReadInt64, and a
                // null details table is passed to Bind as is.
                var summary = dataSet.Tables.Contains("Summary")
                    ? dataSet.Tables["Summary"]
                    : null;

                var details = dataSet.Tables.Contains("Details")
                    ? dataSet.Tables["Details"]
                    : null;

                ApplySummary(summary);
                GridViewPerformance.Bind(gridInvoices, details);
                ConfigureInvoiceColumns(gridInvoices, false);
                gridInvoices.ClearSelection();

                // The total comes from the summary row while the displayed count is the detail
                // table's row count, so the label can read e.g. 300/1,200 when the detail table
                // holds fewer rows than the total.
                var totalCount = ReadInt64(summary, "TotalCount");
                var displayedCount = details == null ? 0 : details.Rows.Count;
                // The 5000 shown as the detail-row cap is a literal in this message and is not
                // read from the data set.
                lblResult.Text = string.Format(
                    CultureInfo.CurrentCulture,
                    "Hiển thị {0:N0}/{1:N0} lượt xe vào/ra. Dữ liệu chi tiết giới hạn {2:N0} dòng.",
                    displayedCount,
                    totalCount,
                    5000
                );

                // The log records the inclusive end date as picked, not the +1 day bound sent to
                // the query, and the combo text rather than the mapped status number.
                UserActivityLogger.Write(
                    "Tra cứu hóa đơn xe vào/ra",
                    "Thống kê hóa đơn điện tử",
                    string.Format(
                        "Từ {0:dd/MM/yyyy} đến {1:dd/MM/yyyy}; trạng thái: {2}; kết quả: {3:N0}",
                        fromDate,
                        toDate,
                        cboStatus.Text,
                        totalCount
                    )
                );
            }
            finally
            {
                // Runs even after the error return above, so the search and this-month buttons are
                // never left disabled.
                UseWaitCursor = useWaitCursor;
                btnSearch.Enabled = true;
                btnThisMonth.Enabled = true;
            }
        }

        private void btnMonthlySearch_Click(object sender, EventArgs e)
        {
            LoadMonthlyStatistics();
        }

        /// <summary>
        /// Resets the monthly filters to the current month, the first status item and an empty
        /// company filter, then reloads.
        /// </summary>
        private void btnMonthlyThisMonth_Click(object sender, EventArgs e)
        {
            dtpMonthlyFrom.Value = new DateTime(
                DateTime.Today.Year,
                DateTime.Today.Month,
                1
            );
            dtpMonthlyTo.Value = DateTime.Today;
            cboMonthlyStatus.SelectedIndex = 0;
            txtMonthlyCompany.Clear();
            LoadMonthlyStatistics();
        }

        private void txtMonthlyCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            e.SuppressKeyPress = true;
            LoadMonthlyStatistics();
        }

        /// <summary>
        /// Queries monthly-ticket records, replaces monthlyData with the returned detail table,
        /// binds it, locks the tick box on rows that are not pending, and fills the cards and
        /// result label. Only a successful load sets monthlyLoaded, and the finally block
        /// recomputes the selection once from whichever table is now in monthlyData.
        /// </summary>
        private void LoadMonthlyStatistics()
        {
            var fromDate = dtpMonthlyFrom.Value.Date;
            var toDate = dtpMonthlyTo.Value.Date;
            if (toDate < fromDate)
            {
                MessageBox.Show(
                    this,
                    "Ngày kết thúc phải lớn hơn hoặc bằng ngày bắt đầu.",
                    "Hóa đơn vé tháng",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }

            // 0 = chưa đẩy; 1 = thành công; -1 = tất cả.
            var status = cboMonthlyStatus.SelectedIndex == 0
                ? 0
                : cboMonthlyStatus.SelectedIndex == 1 ? 1 : -1;
            var useWaitCursor = UseWaitCursor;
            btnMonthlySearch.Enabled = false;
            btnMonthlyThisMonth.Enabled = false;
            UseWaitCursor = true;
            // Raised before binding so CellValueChanged events fired while the grid is rebuilt
            // skip UpdateMonthlySelectionSummary; it is cleared in finally.
            changingMonthlySelection = true;
            try
            {
                // As with the entry/exit query, the end date is sent as the next midnight; the
                // company text is passed untrimmed, though the log below trims it.
                var dataSet = ElectronicInvoiceStatisticsProcess.ReadMonthly(
                    fromDate,
                    toDate.AddDays(1),
                    status,
                    txtMonthlyCompany.Text
                );
                // On failure the old monthlyData and grid stay in place, and the finally block
                // recomputes the selection from that old table.
                if (!string.IsNullOrWhiteSpace(
                    ElectronicInvoiceStatisticsProcess.LastError
                ))
                {
                    MessageBox.Show(
                        this,
                        "Không thể tải dữ liệu hóa đơn vé tháng.\r\n" +
                        ElectronicInvoiceStatisticsProcess.LastError,
                        "Lỗi truy vấn",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                    return;
                }
                var summary = dataSet.Tables.Contains("MonthlySummary")
                    ? dataSet.Tables["MonthlySummary"]
                    : null;
                // monthlyData is the table the selection, select-all and publish handlers all
                // read; it becomes null when the detail table is missing, and those handlers then
                // see no rows.
                monthlyData = dataSet.Tables.Contains("MonthlyDetails")
                    ? dataSet.Tables["MonthlyDetails"]
                    : null;
                GridViewPerformance.Bind(gridMonthlyInvoices, monthlyData);
                ConfigureInvoiceColumns(gridMonthlyInvoices, true);
                gridMonthlyInvoices.ClearSelection();
                // Must follow Bind and the column setup, since it walks the bound grid rows and
                // needs the Selected column to exist.
                ConfigureMonthlyRowSelection();
                // All three figures come from the summary table's first row through ReadInt64 and
                // show 0 when missing.
                var totalCount = ReadInt64(summary, "TotalCount");
                var pendingCount = ReadInt64(summary, "PendingCount");
                var pendingAmount = ReadInt64(summary, "PendingAmount");
                lblMonthlyTotalValue.Text = totalCount.ToString("N0");
                lblMonthlyPendingValue.Text = pendingCount.ToString("N0");
                // These resets are overwritten by UpdateMonthlySelectionSummary in the finally
                // block, which recounts the ticked rows of the new table.
                lblMonthlySelectedValue.Text = "0";
                lblMonthlyAmountValue.Text = "0 đ";
                lblMonthlyResult.Text = string.Format(
                    CultureInfo.CurrentCulture,
                    "Hiển thị {0:N0} record. Chưa đẩy: {1:N0} vé, tổng tiền {2:N0} đ.",
                    monthlyData == null ? 0 : monthlyData.Rows.Count,
                    pendingCount,
                    pendingAmount
                );
                // Reached only on success, so a failed first load lets the tab-change handler try
                // again.
                monthlyLoaded = true;
                UserActivityLogger.Write(
                    "Tra cứu hóa đơn vé tháng",
                    "Thống kê hóa đơn điện tử",
                    string.Format(
                        "Từ {0:dd/MM/yyyy} đến {1:dd/MM/yyyy}; công ty/khách hàng: {2}; trạng thái: {3}; kết quả: {4:N0}",
                        fromDate,
                        toDate,
                        txtMonthlyCompany.Text.Trim(),
                        cboMonthlyStatus.Text,
                        totalCount
                    )
                );
            }
            finally
            {
                // Cleared before the recompute so that later user ticks update the summary again.
                changingMonthlySelection = false;
                UpdateMonthlySelectionSummary();
                UseWaitCursor = useWaitCursor;
                btnMonthlySearch.Enabled = true;
                btnMonthlyThisMonth.Enabled = true;
            }
        }

        /// <summary>
        /// Makes the Selected tick box editable only on rows whose StatusValue is 0 and read-only
        /// on all others, so only pending records can be ticked from the grid. Does nothing when
        /// the grid has no Selected column.
        /// </summary>
        private void ConfigureMonthlyRowSelection()
        {
            var selection =
                FindColumn(gridMonthlyInvoices, "Selected");
            if (selection == null)
                return;

            foreach (DataGridViewRow row in
                gridMonthlyInvoices.Rows)
            {
                if (row.IsNewRow)
                    continue;

                // A row not backed by a DataRowView counts as not pending and is locked.
                var drv = row.DataBoundItem as DataRowView;
                var pending = drv != null
                    && Convert.ToInt32(drv.Row["StatusValue"]) == 0;
                row.Cells[selection.Index].ReadOnly = !pending;
            }
        }

        /// <summary>
        /// A check-box cell reports its new value only once the edit is committed, normally when
        /// focus leaves the cell; committing on the dirty event makes CellValueChanged fire on the
        /// click itself, so the counters update at once.
        /// </summary>
        private void gridMonthlyInvoices_CurrentCellDirtyStateChanged(
            object sender,
            EventArgs e
        )
        {
            var selection = FindColumn(gridMonthlyInvoices, "Selected");
            if (gridMonthlyInvoices.IsCurrentCellDirty
                && selection != null
                && gridMonthlyInvoices.CurrentCell != null
                && gridMonthlyInvoices.CurrentCell.ColumnIndex == selection.Index)
            {
                gridMonthlyInvoices.CommitEdit(
                    DataGridViewDataErrorContexts.Commit
                );
            }
        }

        /// <summary>
        /// Mono's check-box cell ticks without reporting itself dirty, so the handler above never
        /// runs there; the content click that follows the tick on both runtimes commits it instead.
        /// On .NET the tick is committed already and nothing is left to commit.
        /// </summary>
        private void gridMonthlyInvoices_CellContentClick(
            object sender,
            DataGridViewCellEventArgs e
        )
        {
            var selection = FindColumn(gridMonthlyInvoices, "Selected");
            if (e.RowIndex >= 0 && selection != null && e.ColumnIndex == selection.Index)
                gridMonthlyInvoices.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void gridMonthlyInvoices_CellValueChanged(
            object sender,
            DataGridViewCellEventArgs e
        )
        {
            var selection = FindColumn(gridMonthlyInvoices, "Selected");
            // Skips bulk changes guarded by changingMonthlySelection, header events (row index -1)
            // and changes to any column other than Selected.
            if (!changingMonthlySelection
                && e.RowIndex >= 0
                && selection != null
                && e.ColumnIndex == selection.Index)
            {
                UpdateMonthlySelectionSummary();
            }
        }

        /// <summary>
        /// Toggles all pending rows at once: if any pending row is unticked, every pending row is
        /// ticked, otherwise every pending row is unticked. With 3 pending rows of which 2 are
        /// ticked, the first click ticks all 3 and the next clears all 3. Published rows are never
        /// touched.
        /// </summary>
        private void btnMonthlySelectAll_Click(object sender, EventArgs e)
        {
            if (monthlyData == null || monthlyData.Rows.Count == 0)
                return;

            // Commits an open tick edit first so the decision below sees the value just clicked.
            gridMonthlyInvoices.EndEdit();
            var selectAll = monthlyData.AsEnumerable().Any(row =>
                Convert.ToInt32(row["StatusValue"]) == 0
                && !Convert.ToBoolean(row["Selected"]));

            // Writes go straight to the DataTable with the flag raised, so the per-cell handler
            // stays quiet and the summary is recomputed once at the end.
            changingMonthlySelection = true;
            try
            {
                foreach (DataRow row in monthlyData.Rows)
                {
                    if (Convert.ToInt32(row["StatusValue"]) == 0)
                        row["Selected"] = selectAll;
                }
            }
            finally
            {
                changingMonthlySelection = false;
            }

            // The caption names what the next click will do: after ticking everything it offers to
            // untick all.
            btnMonthlySelectAll.Text = selectAll ? "BỎ CHỌN TẤT CẢ" : "CHỌN TẤT CẢ";
            // Repaints the grid so the tick boxes show the values written to the table.
            gridMonthlyInvoices.Refresh();
            UpdateMonthlySelectionSummary();
        }

        /// <summary>
        /// Returns the rows of monthlyData that are both pending (StatusValue 0) and ticked; a tick
        /// on a published row is ignored. Both publish handlers take their rows from here, so they
        /// only act on rows that were pending when the table was loaded.
        /// </summary>
        private System.Collections.Generic.List<DataRow> SelectedMonthlyRows()
        {
            // Ends any open cell edit first so a tick still being edited is counted. Mono commits
            // the cell again on each EndEdit and raises CellValueChanged again, also from inside
            // that handler, so the handler stays quiet meanwhile; the caller counts afterwards.
            changingMonthlySelection = true;
            gridMonthlyInvoices.EndEdit();
            changingMonthlySelection = false;
            // A missing table yields an empty list, which leaves both publish buttons disabled
            // downstream.
            if (monthlyData == null)
                return new System.Collections.Generic.List<DataRow>();

            return monthlyData.AsEnumerable()
                .Where(row =>
                    Convert.ToInt32(row["StatusValue"]) == 0
                    && Convert.ToBoolean(row["Selected"])
                )
                .ToList();
        }

        /// <summary>
        /// Recomputes the selected count and amount, enables the publish buttons and sets the hint
        /// from the current selection. Single publish needs exactly one ticked row; combined
        /// publish needs at least one row, all under one company name.
        /// </summary>
        private void UpdateMonthlySelectionSummary()
        {
            var selectedRows = SelectedMonthlyRows();
            // Amounts are summed as decimal, so tickets of 150,000 and 300,000 show as 450,000 đ
            // in a culture that groups with commas.
            decimal selectedAmount = selectedRows.Sum(row =>
                Convert.ToDecimal(row["Amount"])
            );

            lblMonthlySelectedValue.Text = selectedRows.Count.ToString("N0");
            lblMonthlyAmountValue.Text = selectedAmount.ToString("N0") + " đ";

            // Company names are trimmed, blank for DBNull and compared case-insensitively in the
            // current culture, so "ABC " and "abc" count as one company while a blank name and
            // "ABC" count as two.
            var companies = selectedRows.Select(row =>
                    (row["Company"] == DBNull.Value
                        ? string.Empty
                        : row["Company"].ToString()).Trim()
                )
                .Distinct(StringComparer.CurrentCultureIgnoreCase)
                .ToArray();
            // Zero or one distinct name counts as one company; an empty selection passes here but
            // is stopped by the count check on the combined button.
            var oneCompany = companies.Length <= 1;

            btnMonthlyPublishSingle.Enabled = !monthlyBusy && selectedRows.Count == 1;
            btnMonthlyPublishCombined.Enabled = !monthlyBusy && selectedRows.Count > 0 && oneCompany;

            if (selectedRows.Count == 0)
            {
                lblMonthlySelectionHint.ForeColor = Color.FromArgb(91, 105, 123);
                lblMonthlySelectionHint.Text =
                    "Chọn các vé của cùng một công ty/khách hàng để xuất chung.";
                return;
            }
            if (!oneCompany)
            {
                lblMonthlySelectionHint.ForeColor = ModernTheme.Danger;
                lblMonthlySelectionHint.Text =
                    "Các record đã chọn không cùng công ty. Hãy lọc và chọn lại.";
                return;
            }

            lblMonthlySelectionHint.ForeColor = Color.FromArgb(17, 122, 74);
            // One row invites single publishing; more rows show the count and total, and ask for
            // buyer details when the shared company name is blank, since companies[0] is then the
            // empty string.
            lblMonthlySelectionHint.Text = selectedRows.Count == 1
                ? "Có thể nhập thông tin và đẩy lẻ record đang chọn."
                : "Sẵn sàng gộp " + selectedRows.Count.ToString() + " vé, tổng tiền "
                    + selectedAmount.ToString("N0") + " đ"
                    + (string.IsNullOrWhiteSpace(companies[0])
                        ? ". Hãy bổ sung thông tin người mua."
                        : " cho " + companies[0] + ".");
        }

        /// <summary>
        /// Publishes one pending record as its own invoice: re-reads the ticked rows, loads the
        /// full record by key, collects buyer details and amount in a dialog, checks the required
        /// name, stores the details, asks for confirmation, then awaits the publish and reloads.
        /// Each failing step shows a message and stops before publishing.
        /// </summary>
        private async void btnMonthlyPublishSingle_Click(object sender, EventArgs e)
        {
            var rows = SelectedMonthlyRows();
            // The button state only reflects the last summary; the count is checked again against
            // the table at click time.
            if (rows.Count != 1)
            {
                MessageBox.Show(
                    this,
                    "Hãy chọn đúng một record vé tháng chưa đẩy.",
                    "Đẩy hóa đơn lẻ",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
                return;
            }

            // The key is trimmed before lookup and reused for saving and publishing.
            var key = rows[0]["RecordKey"].ToString().Trim();
            var record =
                MonthlyTicketInvoiceProcess.GetInvoiceRecord(key);
            if (record == null)
            {
                MessageBox.Show(
                    this,
                    "Không thể tải thông tin hóa đơn.\r\n" + MonthlyTicketInvoiceProcess.LastError,
                    "Đẩy hóa đơn lẻ",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return;
            }

            MonthlyInvoiceCustomerInfo information;
            decimal invoiceAmount;
            // The dialog is disposed at the end of the using block, so its results are copied out
            // first; cancelling ends the handler with nothing saved.
            using (var informationForm = new MonthlyInvoiceInformationForm(
                record,
                0
            ))
            {
                if (informationForm.ShowDialog(this) != DialogResult.OK)
                    return;

                information = informationForm.InvoiceInformation;
                invoiceAmount = informationForm.InvoiceAmount;
            }

            // A company invoice needs CompanyName and a personal invoice needs BuyerName; a null
            // result is reported with the personal-invoice message.
            if (information == null
                || (information.IsCompanyInvoice
                    ? string.IsNullOrWhiteSpace(information.CompanyName)
                    : string.IsNullOrWhiteSpace(information.BuyerName)))
            {
                MessageBox.Show(
                    this,
                    information != null && information.IsCompanyInvoice
                        ? "Hóa đơn công ty bắt buộc phải có tên đơn vị."
                        : "Hóa đơn cá nhân bắt buộc phải có tên người mua hàng.",
                    "Thiếu thông tin người mua",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }
            // The details and amount are stored before the confirmation below, so answering No
            // leaves them saved against the record without publishing it.
            if (!MonthlyTicketInvoiceProcess.SaveInvoiceInformation(
                key,
                information,
                invoiceAmount
            ))
            {
                MessageBox.Show(
                    this,
                    "Không thể lưu thông tin người mua.\r\n"
                    + MonthlyTicketInvoiceProcess.LastError,
                    "Đẩy hóa đơn lẻ",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return;
            }

            if (MessageBox.Show(
                this,
                "Phát hành hóa đơn lẻ này?\r\n\r\n"
                + (information.IsCompanyInvoice
                    ? "Đơn vị: "
                        + information.CompanyName.Trim()
                    : "Người mua: "
                        + information.BuyerName.Trim())
                + "\r\nNgày hóa đơn: "
                + information.ArisingDate.ToString("dd/MM/yyyy")
                + "\r\nSố tiền: " + invoiceAmount.ToString("N0") + " đ",
                "Xác nhận hóa đơn lẻ",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
            ) != DialogResult.Yes)
            {
                return;
            }

            // Disables the monthly buttons while the publish call is awaited; the awaited call
            // keeps the UI thread free meanwhile.
            SetMonthlyBusy(true);
            try
            {
                // The result's Message is logged and shown whether or not Success is set; Success
                // only picks the message icon.
                var result = await MonthlyTicketInvoiceProcess.PublishAsync(key);
                UserActivityLogger.Write(
                    "Phát hành hóa đơn lẻ vé tháng",
                    "Thống kê hóa đơn điện tử",
                    (information.IsCompanyInvoice
                        ? "Đơn vị: " + information.CompanyName
                        : "Người mua: " + information.BuyerName)
                    + "; ngày hóa đơn: "
                    + information.ArisingDate.ToString("dd/MM/yyyy")
                    + "; số tiền: " + invoiceAmount.ToString("N0")
                        + "; kết quả: " + result.Message
                );
                MessageBox.Show(
                    this,
                    result.Message,
                    "Hóa đơn lẻ vé tháng",
                    MessageBoxButtons.OK,
                    result.Success ? MessageBoxIcon.Information : MessageBoxIcon.Warning
                );
                // Reloads so the grid shows each record's status as the query now returns it.
                LoadMonthlyStatistics();
            }
            finally
            {
                // SetMonthlyBusy(false) never re-enables the publish buttons, so
                // UpdateMonthlySelectionSummary must follow to restore them from the current
                // selection.
                SetMonthlyBusy(false);
                UpdateMonthlySelectionSummary();
            }
        }

        /// <summary>
        /// Publishes several pending records of one company as a single invoice. It re-checks the
        /// selection (at least one row, one company, a unique non-blank key per row), prefills the
        /// dialog from the first record, requires a company name, saves the same details to every
        /// record, confirms, then passes all keys in one awaited call and reloads.
        /// </summary>
        private async void btnMonthlyPublishCombined_Click(object sender, EventArgs e)
        {
            var rows = SelectedMonthlyRows();
            if (rows.Count == 0)
            {
                MessageBox.Show(
                    this,
                    "Hãy chọn ít nhất một record vé tháng chưa đẩy.",
                    "Đẩy hóa đơn gộp",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
                return;
            }

            // Same company comparison as the selection summary: trimmed, blank for DBNull,
            // case-insensitive in the current culture.
            var companies = rows
                .Select(row => (row["Company"] == DBNull.Value
                        ? string.Empty
                        : row["Company"].ToString()).Trim())
                .Distinct(StringComparer.CurrentCultureIgnoreCase)
                .ToArray();
            if (companies.Length > 1)
            {
                MessageBox.Show(
                    this,
                    "Không thể gộp hóa đơn của nhiều công ty khác nhau.\r\n" +
                        "Hãy tìm theo công ty và chỉ chọn các record cùng công ty.",
                    "Đẩy hóa đơn gộp",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }

            // Blank keys are dropped and duplicates collapsed case-insensitively; if anything was
            // removed the counts differ and publishing stops. For three rows keyed "A", "a" and
            // blank, keys holds only "A", 1 is not 3, and the warning shows. Unlike the single
            // flow, keys are not trimmed.
            var keys = rows.Select(row => row["RecordKey"].ToString())
                .Where(key => !string.IsNullOrWhiteSpace(key))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToArray();
            if (keys.Length != rows.Count)
            {
                MessageBox.Show(
                    this,
                    "Một số record không có mã hóa đơn hợp lệ hoặc bị trùng. Hãy tải lại dữ liệu trước khi đẩy.",
                    "Đẩy hóa đơn gộp",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }

            // Only the first record is loaded, to prefill the dialog; the other records receive
            // the details entered there.
            var firstRecord =
                MonthlyTicketInvoiceProcess.GetInvoiceRecord(keys[0]);
            if (firstRecord == null)
            {
                MessageBox.Show(
                    this,
                    "Không thể tải thông tin hóa đơn.\r\n" + MonthlyTicketInvoiceProcess.LastError,
                    "Đẩy hóa đơn gộp",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return;
            }

            // The total shown in the dialog and the confirmation is the sum of the table's Amount
            // values, e.g. 3 tickets of 200,000 give 600,000.
            decimal totalAmount = rows.Sum(row =>
                Convert.ToDecimal(row["Amount"])
            );
            MonthlyInvoiceCustomerInfo information;
            using (var informationForm = new MonthlyInvoiceInformationForm(
                firstRecord,
                0
            ))
            {
                // The dialog is told to require a company name and to show the grouped count and
                // total; unlike the single flow, no invoice amount is read back from it.
                informationForm.RequireCompanyName = true;
                informationForm.ShowGroupedInvoiceTotal(totalAmount, rows.Count);
                if (informationForm.ShowDialog(this) != DialogResult.OK)
                    return;

                information = informationForm.InvoiceInformation;
            }

            // The company name is checked again here after the dialog closes, independent of any
            // check the dialog makes.
            if (information == null
                || string.IsNullOrWhiteSpace(information.CompanyName))
            {
                MessageBox.Show(
                    this,
                    "Hóa đơn gộp bắt buộc phải có tên công ty.\r\nVui lòng nhập tên công ty trong phần thông tin hóa đơn.",
                    "Thiếu tên công ty",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }
            // Details are saved record by record; if one save fails the loop stops, records saved
            // before it keep the new details, and nothing is published.
            foreach (var key in keys)
            {
                if (!MonthlyTicketInvoiceProcess.SaveInvoiceInformation(
                    key,
                    information
                ))
                {
                    MessageBox.Show(
                        this,
                        "Không thể lưu thông tin người mua.\r\n" + MonthlyTicketInvoiceProcess.LastError,
                        "Đẩy hóa đơn gộp",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                    return;
                }
            }

            var buyer = information.CompanyName.Trim();
            if (MessageBox.Show(
                this,
                "Phát hành CHUNG 1 hóa đơn cho " + rows.Count.ToString()
                + " vé tháng?\r\n\r\nTên đơn vị: " +
                (string.IsNullOrWhiteSpace(buyer) ? "(chưa cung cấp)" : buyer)
                + "\r\nNgày hóa đơn: " + information.ArisingDate.ToString("dd/MM/yyyy")
                + "\r\nTổng tiền: " + totalAmount.ToString("N0") + " đ",
                "Xác nhận hóa đơn gộp",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
            ) != DialogResult.Yes)
            {
                return;
            }

            SetMonthlyBusy(true);
            try
            {
                // All keys and the shared details go in one call rather than one call per record.
                var result = await MonthlyTicketInvoiceProcess.PublishCombinedAsync(
                    keys,
                    information
                );
                // The log records the ticket count, invoice date, total and returned message, but
                // not the company name.
                UserActivityLogger.Write(
                    "Phát hành hóa đơn gộp vé tháng",
                    "Thống kê hóa đơn điện tử",
                    "Số vé: " + rows.Count.ToString()
                    + "; ngày hóa đơn: "
                    + information.ArisingDate.ToString("dd/MM/yyyy")
                    + "; tổng tiền: "
                    + totalAmount.ToString("N0") + "; kết quả: "
                        + result.Message
                );
                MessageBox.Show(
                    this,
                    result.Message,
                    "Hóa đơn gộp vé tháng",
                    MessageBoxButtons.OK,
                    result.Success ? MessageBoxIcon.Information : MessageBoxIcon.Warning
                );
                LoadMonthlyStatistics();
            }
            finally
            {
                SetMonthlyBusy(false);
                UpdateMonthlySelectionSummary();
            }
        }

        /// <summary>
        /// Switches the monthly tab's busy state. Busy disables search, this-month, select-all,
        /// export and both publish buttons and shows the wait cursor; not busy re-enables all but
        /// the publish buttons, whose state is left to UpdateMonthlySelectionSummary. The cursor is
        /// set directly, not restored to a saved value.
        /// </summary>
        private void SetMonthlyBusy(bool busy)
        {
            monthlyBusy = busy;
            UseWaitCursor = busy;
            btnMonthlySearch.Enabled = !busy;
            btnMonthlyThisMonth.Enabled = !busy;
            btnMonthlySelectAll.Enabled = !busy;
            if (busy)
            {
                btnMonthlyPublishSingle.Enabled = false;
                btnMonthlyPublishCombined.Enabled = false;
            }
            btnMonthlyExport.Enabled = !busy;
        }

        private bool monthlyBusy;

        private void btnMonthlyExport_Click(object sender, EventArgs e)
        {
            ExportGrid(
                gridMonthlyInvoices,
                "Thong-ke-HDDT-ve-thang",
                "Hoa don ve thang",
                "Hóa đơn vé tháng"
            );
        }

        /// <summary>
        /// Exports the rows the grid currently holds to an .xlsx file the user picks, logs the row
        /// count and path under logArea, then offers to open the file. An exception from the
        /// export, the log write or the opening is caught and shown, and the wait cursor is
        /// restored in finally either way.
        /// </summary>
        private void ExportGrid(
            DataGridView grid,
            string filePrefix,
            string sheetName,
            string logArea
        )
        {
            // Neither grid allows user-added rows, so a zero count means there are no data rows.
            if (grid.Rows.Count == 0)
            {
                MessageBox.Show(
                    this,
                    "GridView chưa có dữ liệu để xuất.",
                    "Xuất Excel",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
                return;
            }

            using (var saveDialog = new SaveFileDialog())
            {
                saveDialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
                saveDialog.DefaultExt = "xlsx";
                saveDialog.AddExtension = true;
                saveDialog.OverwritePrompt = true;
                saveDialog.RestoreDirectory = true;
                // The suggested name is the prefix, an underscore and the local time in
                // ddMMyyyy_HHmm form; AddExtension with DefaultExt appends .xlsx when the user
                // types a name without it.
                saveDialog.FileName =
                    filePrefix + "_" +
                    DateTime.Now.ToString("ddMMyyyy_HHmm") + ".xlsx";

                if (saveDialog.ShowDialog(this) != DialogResult.OK)
                    return;

                var useWaitCursor = UseWaitCursor;
                UseWaitCursor = true;

                try
                {
                    GridExcelExporter.Export(grid, saveDialog.FileName, sheetName);
                    UserActivityLogger.Write(
                        "Xuất Excel",
                        logArea,
                        "Xuất " + grid.Rows.Count.ToString()
                        + " dòng đang hiển thị ra file " + saveDialog.FileName
                    );

                    var openFile = MessageBox.Show(
                        this,
                        "Đã xuất file Excel thành công.\r\n" +
                        "Bạn có muốn mở file ngay không?",
                        "Xuất Excel",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Information
                    );

                    // UseShellExecute opens the file with whatever program Windows associates with
                    // .xlsx.
                    if (openFile == DialogResult.Yes)
                    {
                        Process.Start(new ProcessStartInfo(saveDialog.FileName)
                        {
                            UseShellExecute = true
                        });
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        this,
                        "Không thể xuất file Excel.\r\n" + ex.Message,
                        "Xuất Excel",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                }
                finally
                {
                    UseWaitCursor = useWaitCursor;
                }
            }
        }

        /// <summary>
        /// Fills the four entry/exit cards from the summary's first row; a missing column, an empty
        /// table or a null table shows 0.
        /// </summary>
        private void ApplySummary(DataTable summary)
        {
            lblTotalValue.Text =
                ReadInt64(summary, "TotalCount").ToString("N0");
            lblSuccessValue.Text =
                ReadInt64(summary, "SuccessCount").ToString("N0");
            lblPendingValue.Text =
                ReadInt64(summary, "PendingOrFailedCount").ToString("N0");
            lblAmountValue.Text =
                ReadInt64(summary, "SuccessfulAmount").ToString("N0") + " đ";
        }

        /// <summary>
        /// Reads a whole number from the first row of a summary table, returning 0 when the table
        /// is null, has no rows, lacks the column or holds DBNull, so callers can use it on partial
        /// results without checks.
        /// </summary>
        private static long ReadInt64(DataTable table, string column)
        {
            if (table == null
                || table.Rows.Count == 0
                || !table.Columns.Contains(column)
                || table.Rows[0][column] == DBNull.Value)
            {
                return 0L;
            }

            return Convert.ToInt64(table.Rows[0][column]);
        }

        /// <summary>
        /// Colours only StatusText cells: StatusValue 1 gets one colour and every other value,
        /// including unreadable ones, gets ModernTheme.Danger; the cell also takes the header font.
        /// The index checks skip header cells and out-of-range columns.
        /// </summary>
        private void gridInvoices_CellFormatting(
            object sender,
            DataGridViewCellFormattingEventArgs e
        )
        {
            if (e.RowIndex < 0
                || e.ColumnIndex < 0
                || e.ColumnIndex >= gridInvoices.Columns.Count
                || gridInvoices.Columns[e.ColumnIndex].DataPropertyName != "StatusText")
            {
                return;
            }

            var statusValue = ReadStatusValue(gridInvoices.Rows[e.RowIndex]);
            e.CellStyle.ForeColor = statusValue == 1
                ? Color.FromArgb(17, 122, 74)
                : ModernTheme.Danger;
            e.CellStyle.Font = gridInvoices.ColumnHeadersDefaultCellStyle.Font;
        }

        /// <summary>
        /// Same rule as gridInvoices_CellFormatting, applied to the monthly grid.
        /// </summary>
        private void gridMonthlyInvoices_CellFormatting(
            object sender,
            DataGridViewCellFormattingEventArgs e
        )
        {
            if (e.RowIndex < 0
                || e.ColumnIndex < 0
                || e.ColumnIndex >= gridMonthlyInvoices.Columns.Count
                || gridMonthlyInvoices.Columns[e.ColumnIndex].DataPropertyName != "StatusText")
            {
                return;
            }
            var statusValue =
                ReadStatusValue(gridMonthlyInvoices.Rows[e.RowIndex]);
            e.CellStyle.ForeColor = statusValue == 1
                ? Color.FromArgb(17, 122, 74)
                : ModernTheme.Danger;
            e.CellStyle.Font = gridMonthlyInvoices.ColumnHeadersDefaultCellStyle.Font;
        }

        /// <summary>
        /// Reads StatusValue from the row's bound DataRow and returns 0 for a null row, an unbound
        /// row, a missing column, DBNull or text that does not parse; going through a string lets a
        /// stored 1 or "1" both give 1.
        /// </summary>
        private static int ReadStatusValue(DataGridViewRow row)
        {
            if (row == null)
                return 0;
            var rowView = row.DataBoundItem as DataRowView;
            if (rowView == null
                || !rowView.Row.Table.Columns.Contains("StatusValue")
                || rowView.Row["StatusValue"] == DBNull.Value)
            {
                return 0;
            }

            int value;
            return int.TryParse(
                Convert.ToString(rowView.Row["StatusValue"]),
                out value
            ) ? value : 0;
        }

        /// <summary>
        /// Returns the first column, in column order, whose DataPropertyName or Name equals
        /// propertyName ignoring case, or null for a null grid, blank name or no match, so a column
        /// can be found by either name.
        /// </summary>
        private static DataGridViewColumn FindColumn(
            DataGridView grid,
            string propertyName
        )
        {
            if (grid == null || string.IsNullOrWhiteSpace(propertyName))
                return null;

            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (string.Equals(
                        column.DataPropertyName,
                        propertyName,
                        StringComparison.OrdinalIgnoreCase
                    )
                    || string.Equals(
                        column.Name,
                        propertyName,
                        StringComparison.OrdinalIgnoreCase
                    ))
                {
                    return column;
                }
            }
            return null;
        }

        /// <summary>
        /// Hides key and status-code columns and applies headers, widths and formats to both grids
        /// from one list. SetColumn skips properties the grid lacks, so entries meant for the other
        /// grid do nothing; the monthly grid also hides RowID and ProcessType.
        /// </summary>
        private static void ConfigureInvoiceColumns(
            DataGridView grid,
            bool monthly
        )
        {
            if (grid == null)
                return;

            // Giữ lại trong DataTable để hỗ trợ thao tác với lưới; ẩn khỏi nhân viên để giao diện sạch.
            var hiddenColumns = monthly
                ? new[]
                {
                    "RecordKey",
                    "RowID",
                    "ProcessType",
                    "StatusValue",
                    "InvoiceKey"
                }
                : new[]
                {
                    "RecordKey",
                    "StatusValue",
                    "InvoiceKey"
                };

            foreach (var propertyName in hiddenColumns)
            {
                var column = FindColumn(grid, propertyName);
                if (column != null)
                    column.Visible = false;
            }

            // Freezing Selected keeps the tick box in view when scrolling sideways; only the
            // monthly data carries this column.
            SetColumn(grid, "Selected", "Chọn", 62, true);
            SetColumn(grid, "SourceText", "Nguồn", 125, false);
            SetColumn(grid, "TurnID", "Mã lượt", 90, false);
            SetColumn(grid, "Digit", "Biển số", 110, false);
            SetColumn(grid, "Cost", "Số tiền", 105, false, "N0");
            SetColumn(grid, "StatusText", "Trạng thái", 155, false);
            SetColumn(grid, "InvoiceNo", "Số hóa đơn", 120, false);
            // ProcessDate and InvoiceProcessDate get the same header, so whichever the data set
            // supplies shows under the same caption.
            SetColumn(grid, "ProcessDate", "Ngày đẩy HĐ", 145, false, "dd/MM/yyyy HH:mm");
            SetColumn(grid, "InvoiceProcessDate", "Ngày đẩy HĐ", 145, false, "dd/MM/yyyy HH:mm");
            SetColumn(grid, "CreatedDate", "Ngày tạo", 135, false, "dd/MM/yyyy HH:mm");
            SetColumn(grid, "ErrorLog", "Thông báo lỗi", 260, false);
            SetColumn(grid, "CardNumber", "Mã thẻ", 100, false);
            SetColumn(grid, "PlateNumber", "Biển số", 105, false);
            SetColumn(grid, "CustomerName", "Khách hàng", 150, false);
            SetColumn(grid, "Company", "Công ty", 150, false);
            SetColumn(grid, "TaxCode", "Mã số thuế", 110, false);
            SetColumn(grid, "VehicleType", "Loại xe", 105, false);
            SetColumn(grid, "DateStart", "Từ ngày", 100, false);
            SetColumn(grid, "DateEnd", "Đến ngày", 100, false);
            SetColumn(grid, "Amount", "Số tiền", 105, false, "N0");
        }

        /// <summary>
        /// Sets header, width, minimum width, frozen state and an optional format on the column
        /// FindColumn returns, and does nothing when the grid has no such column.
        /// </summary>
        private static void SetColumn(
            DataGridView grid,
            string propertyName,
            string header,
            int width,
            bool frozen,
            string format = null
        )
        {
            var column = FindColumn(grid, propertyName);
            if (column == null)
                return;

            column.HeaderText = header;
            column.Width = width;
            // The minimum width is the smaller of the set width and 55: widths of 62 and 260 both
            // give 55, while a width under 55 would keep its own value, so users can narrow a
            // column to 55 but no further.
            column.MinimumWidth = Math.Min(width, 55);
            column.Frozen = frozen;
            // Format is applied only when given, so other columns keep their existing format; "N0"
            // shows 150000 as 150,000 in a culture that groups with commas.
            if (!string.IsNullOrWhiteSpace(format))
                column.DefaultCellStyle.Format = format;
        }
    }
}
