/*
 * Drives the monthly-pass screen, with a filtered grid of passes on the left and a collapsible
 * right panel holding separate create and edit editors. The list is loaded into a DataTable and
 * bound to the grid. The search box sets that table's DefaultView.RowFilter, and selecting a row
 * loads the pass into the edit editor and opens the panel. Add, update, delete and copy go through
 * TicketMonthProcess, are logged with UserActivityLogger and end by reloading the list, which
 * clears the selection. The shared suppressSelection flag wraps every programmatic change to the
 * grid, so those changes never load a pass into the editor. Export builds a second grid
 * summarising the visible rows per vehicle type and writes both grids to one workbook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
    public class MonthlyTicketManagementForm : Form, ICardCodeReceiver
    {
        /// <summary>
        /// Null when the form is opened through the parameterless constructor; UserName then
        /// reports the fixed fallback name "admin" for create, update and delete calls.
        /// </summary>
        private readonly UserCar currentUser;
        /// <summary>
        /// Last list loaded from TicketMonthProcess. The grid shows its DefaultView, so Rows.Count
        /// is the full total and DefaultView.Count is the filtered count.
        /// </summary>
        private DataTable tickets;
        /// <summary>
        /// Id and row id of the grid row last selected by the user. They are cleared on reload,
        /// create mode, copy and delete. Update needs selectedRowId and copy needs
        /// selectedTicketId.
        /// </summary>
        private string selectedTicketId;
        private string selectedRowId;
        /// <summary>
        /// While true, gridTickets_SelectionChanged ignores events. Programmatic ClearSelection or
        /// rebinding therefore never opens a pass in the editor or switches tabs.
        /// </summary>
        private bool suppressSelection;
        /// <summary>
        /// Re-entrancy guard for ApplyResponsiveEditorWidth, which moves the splitter from inside
        /// splitMain's Resize handler.
        /// </summary>
        private bool applyingResponsiveEditorWidth;

        private Panel pnlHeader;
        private Panel pnlToolbar;
        private Label lblTitle;
        private Label lblSubtitle;
        private Label lblSearch;
        private Label lblCount;
        private TextBox txtSearch;
        private Button btnReload;
        private Button btnExportExcel;
        private Button btnToggleEditor;
        private SplitContainer splitMain;
        private DataGridView gridTickets;
        private Label lblEmptyState;
        private TabControl editorTabs;
        private TabPage tabCreate;
        private TabPage tabEdit;
        private MonthlyTicketEditorControl createEditor;
        private MonthlyTicketEditorControl editEditor;
        private FlowLayoutPanel createActions;
        private FlowLayoutPanel editActions;
        private Button btnNew;
        private Button btnAdd;
        private Button btnUpdate;
        private Button btnDelete;
        private Button btnCopy;
        private DataGridViewTextBoxColumn colStt;
        private DataGridViewTextBoxColumn colCardId;
        private DataGridViewTextBoxColumn colDigit;
        private DataGridViewTextBoxColumn colCustomer;
        private DataGridViewTextBoxColumn colCompany;
        private DataGridViewTextBoxColumn colAddress;
        private DataGridViewTextBoxColumn colAmount;
        private DataGridViewTextBoxColumn colIdentity;
        private DataGridViewTextBoxColumn colEmail;
        private DataGridViewTextBoxColumn colVehicleType;
        private DataGridViewTextBoxColumn colDateStart;
        private DataGridViewTextBoxColumn colDateEnd;
        private DataGridViewTextBoxColumn colCarKind;
        private DataGridViewTextBoxColumn colNote;
        private DataGridViewTextBoxColumn colAccount;
        private DataGridViewTextBoxColumn colRowId;

        private IContainer components = null;

        public MonthlyTicketManagementForm() : this(null)
        {
        }

        /// <summary>
        /// Order matters here. The editors exist only after InitializeComponent, so fee calculation
        /// and smart-card STT lookup are enabled afterwards, and only on the create editor. The
        /// company-change event is reached through its type and is unsubscribed on Disposed, so a
        /// closed form stops receiving it.
        /// </summary>
        public MonthlyTicketManagementForm(UserCar user)
        {
            currentUser = user;
            InitializeComponent();
            InitializeEnhancedLayoutBehavior();
            createEditor.EnableAutomaticFeeCalculation();
            createEditor.EnableSmartCardSttLookup();
            CompanyDirectoryProcess.MonthlyTicketCompanyDataChanged += CompanyDirectory_MonthlyTicketCompanyDataChanged;
            Disposed += delegate
            {
                CompanyDirectoryProcess.MonthlyTicketCompanyDataChanged -= CompanyDirectory_MonthlyTicketCompanyDataChanged;
            };
            ModernTheme.Apply(this);
        }

        private String UserName
        {
            get { return currentUser == null ? "admin" : currentUser.NameUser; }
        }

        /// <summary>
        /// The event may arrive off the UI thread, so the handler re-posts itself with BeginInvoke.
        /// It first returns when the form is disposed or has no handle, because BeginInvoke needs
        /// one. On the UI thread it refreshes the company and address suggestions, then reloads the
        /// list.
        /// </summary>
        private void CompanyDirectory_MonthlyTicketCompanyDataChanged(object sender, EventArgs e)
        {
            if (IsDisposed || Disposing || !IsHandleCreated)
                return;

            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(CompanyDirectory_MonthlyTicketCompanyDataChanged), sender, e);
                return;
            }

            RefreshCompanySuggestions();
            ReloadData();
        }

        /// <summary>
        /// Both editors share one parts table. Create mode is set before the panel is hidden, so
        /// the next toggle or card scan finds a reset create form.
        /// </summary>
        private void MonthlyTicketManagementForm_Load(object sender, EventArgs e)
        {
            DataTable parts = PartProcess.getPart();
            createEditor.SetParts(parts);
            editEditor.SetParts(parts);
            RefreshCompanySuggestions();
            createEditor.ResetForCreate();
            ReloadData();
            StartCreateMode();
            SetEditorVisible(false);
        }

        /// <summary>
        /// Runs from the constructor before the form is shown, so it works from designer sizes;
        /// later Resize events recompute the layout.
        /// </summary>
        private void InitializeEnhancedLayoutBehavior()
        {
            PositionEmptyState();
            ApplyResponsiveEditorWidth();
        }

        /// <summary>
        /// Opening always starts a fresh create form rather than showing the last edited pass;
        /// closing returns focus to the search box.
        /// </summary>
        private void btnToggleEditor_Click(object sender, EventArgs e)
        {
            if (splitMain.Panel2Collapsed)
            {
                StartCreateMode();
                SetEditorVisible(true);
            }
            else
            {
                SetEditorVisible(false);
                txtSearch.Focus();
            }
        }

        private void gridTickets_Resize(object sender, EventArgs e)
        {
            PositionEmptyState();
        }

        private void splitMain_Resize(object sender, EventArgs e)
        {
            ApplyResponsiveEditorWidth();
        }

        /// <summary>
        /// Centres a fixed-height label over the grid, clamped to a width between 240 and 460.
        /// Example: a 711×511 grid gives width 460 at (125, 210). A 200-wide grid gives width 240,
        /// and x is clamped from -20 to 12.
        /// </summary>
        private void PositionEmptyState()
        {
            if (lblEmptyState == null || gridTickets == null) return;
            int width = Math.Min(460, Math.Max(240, gridTickets.ClientSize.Width - 48));
            lblEmptyState.SetBounds(Math.Max(12, (gridTickets.ClientSize.Width - width) / 2),
                Math.Max(50, (gridTickets.ClientSize.Height - 90) / 2), width, 90);
        }

        /// <summary>
        /// Width is recalculated only when showing the panel, because ApplyResponsiveEditorWidth
        /// does nothing while Panel2 is collapsed.
        /// </summary>
        private void SetEditorVisible(bool visible)
        {
            splitMain.Panel2Collapsed = !visible;
            if (visible) ApplyResponsiveEditorWidth();
            btnToggleEditor.Text = visible ? "×  ẨN BIỂU MẪU" : "＋  THÊM VÉ THÁNG";
            btnToggleEditor.AccessibleName = visible ? "Ẩn biểu mẫu vé tháng" : "Mở biểu mẫu tạo vé tháng";
        }

        /// <summary>
        /// Gives the editor about 46% of the usable width, kept between 560 and 760 and never
        /// leaving the grid less than Panel1MinSize. Example: width 1184 minus splitter 8 gives
        /// 1176; 46% is 541, raised to 560; distance 616. At width 2000, 46% of 1992 is 916, capped
        /// to 760; distance 1232.
        /// </summary>
        private void ApplyResponsiveEditorWidth()
        {
            if (splitMain == null || splitMain.Width <= 0 || splitMain.Panel2Collapsed || applyingResponsiveEditorWidth) return;
            applyingResponsiveEditorWidth = true;
            try
            {
                int available = splitMain.Width - splitMain.SplitterWidth;
                int desiredRight = Math.Max(560, Math.Min(760, Convert.ToInt32(available * 0.46m)));
                int maxRight = available - splitMain.Panel1MinSize;
                desiredRight = Math.Min(desiredRight, maxRight);
                // When the form is too narrow to give the editor its minimum, the splitter is left
                // where it is.
                if (desiredRight < splitMain.Panel2MinSize) return;
                int desiredDistance = available - desiredRight;
                if (desiredDistance >= splitMain.Panel1MinSize && desiredDistance != splitMain.SplitterDistance)
                    splitMain.SplitterDistance = desiredDistance;
            }
            finally
            {
                applyingResponsiveEditorWidth = false;
            }
        }

        /// <summary>
        /// Shows the total alone when no filter hides rows, otherwise visible / total; for example,
        /// 120 passes with 7 matching gives 7 / 120. The empty-state label is brought in front of
        /// the grid only when nothing is visible.
        /// </summary>
        private void UpdateListStatus()
        {
            int total = tickets == null ? 0 : tickets.Rows.Count;
            int visible = tickets == null ? 0 : tickets.DefaultView.Count;
            lblCount.Text = visible == total ? "Tổng số: " + total : "Hiển thị: " + visible + " / " + total;
            if (lblEmptyState != null)
            {
                lblEmptyState.Visible = visible == 0;
                if (lblEmptyState.Visible) lblEmptyState.BringToFront();
            }
        }

        /// <summary>
        /// Rebinds from the database and re-applies the current search text. Selection events are
        /// suppressed throughout, and the stored ids and the Copy button are reset because the old
        /// row may no longer exist.
        /// </summary>
        private void ReloadData()
        {
            suppressSelection = true;
            selectedTicketId = null;
            selectedRowId = null;
            btnCopy.Enabled = false;
            tickets = TicketMonthProcess.getTicketList();
            GridViewPerformance.Bind(gridTickets, tickets);
            ApplyFilter();
            gridTickets.ClearSelection();
            suppressSelection = false;
        }

        /// <summary>
        /// Reached only for user-driven selection, and with several rows selected CurrentRow
        /// decides which one loads. The ids are stored only after a successful load, so if
        /// isTicketmoth is false they keep matching the editor's previous content while Copy stays
        /// disabled.
        /// </summary>
        private void gridTickets_SelectionChanged(object sender, EventArgs e)
        {
            if (suppressSelection) return;
            btnCopy.Enabled = false;

            DataRowView view = gridTickets.CurrentRow == null
                ? null
                : gridTickets.CurrentRow.DataBoundItem as DataRowView;
            if (view == null) return;
            string ticketId = view.Row["id"].ToString();
            string rowId = view.Row["rowid"].ToString();

            TicketMonthProcess process = new TicketMonthProcess(ticketId, this);
            if (!process.ticketMonth.isTicketmoth) return;

            selectedTicketId = ticketId;
            selectedRowId = rowId;

            editEditor.LoadTicket(process.ticketMonth);
            btnCopy.Enabled = true;
            editorTabs.SelectedTab = tabEdit;
            SetEditorVisible(true);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            StartCreateMode();
            SetEditorVisible(true);
        }

        /// <summary>
        /// Re-reads the pass from the store rather than from the grid row. The selection is cleared
        /// under suppression so the edit editor is not reloaded, and the copy then goes into the
        /// create editor.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(selectedTicketId))
            {
                MessageBox.Show(
                    this,
                    "Vui lòng chọn một vé tháng cần sao chép.",
                    "Chưa chọn dữ liệu",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            string sourceTicketId = selectedTicketId;
            TicketMonthProcess process = new TicketMonthProcess(sourceTicketId, this);
            if (!process.ticketMonth.isTicketmoth)
            {
                MessageBox.Show(
                    this,
                    "Không thể đọc thông tin vé tháng đã chọn.",
                    "Sao chép vé tháng",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            suppressSelection = true;
            gridTickets.ClearSelection();
            suppressSelection = false;
            selectedTicketId = null;
            selectedRowId = null;
            btnCopy.Enabled = false;
            createEditor.LoadForCopy(process.ticketMonth);
            editorTabs.SelectedTab = tabCreate;
            SetEditorVisible(true);
            createEditor.FocusCardId();
            UserActivityLogger.WriteImmediate("Sao chép dữ liệu vé tháng", "Quản lý vé tháng", "Đã sao chép thông tin từ mã thẻ " + sourceTicketId + " sang biểu mẫu tạo mới; STT, mã thẻ và tên khách hàng được để trống.");
        }

        /// <summary>
        /// Returns early when the create editor's input does not yield a process. A false result
        /// from checkMaVeThang is treated as the id already existing, and nothing is inserted.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            TicketMonthProcess process;
            if (!createEditor.TryCreateProcess(UserName, out process)) return;
            if (!process.checkMaVeThang())
            {
                MessageBox.Show(this, "Mã vé tháng đang tồn tại.", "Thông báo");
                return;
            }

            DataRow row = process.insertVeThang();
            MessageBox.Show(this, row == null ? "Không thể thêm vé tháng." : "Đã thêm vé tháng.", "Thông báo");
            if (row != null)
            {
                UserActivityLogger.WriteImmediate("Thêm vé tháng", "Quản lý vé tháng", "Đã tạo vé tháng có mã: " + process.ticketMonth.Id);
                // Invoice candidates are built only from the new row's rowid. Any LastError is
                // shown as a warning, but the issue form still opens with whatever candidates came
                // back.
                var candidates = MonthlyTicketInvoiceProcess.PrepareCandidates(
                    new[] { row["rowid"].ToString() }, "Thêm vé tháng");
                if (!String.IsNullOrWhiteSpace(MonthlyTicketInvoiceProcess.LastError))
                    MessageBox.Show(this, MonthlyTicketInvoiceProcess.LastError,
                        "Hóa đơn điện tử", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                MonthlyInvoiceIssueForm.ShowForCandidates(this, candidates);
                // The list is reloaded and the create form reset only after the invoice step,
                // leaving a fresh form ready for the next pass.
                ReloadData();
                RefreshCompanySuggestions();
                StartCreateMode();
            }
        }

        /// <summary>
        /// The stored row is addressed by selectedRowId from the last grid selection, not by
        /// anything typed in the editor. After a successful update the reload clears that
        /// selection.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(selectedRowId))
            {
                MessageBox.Show(
                    this,
                    "Vui lòng chọn một vé tháng trong danh sách.",
                    "Chưa chọn dữ liệu",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            TicketMonthProcess process;
            if (!editEditor.TryCreateProcess(UserName, out process, true)) return;
            DataRow row = process.updateVeThang(selectedRowId, UserName);
            MessageBox.Show(this, row == null ? "Không thể cập nhật vé tháng." : "Đã cập nhật vé tháng.", "Thông báo");
            if (row != null)
            {
                UserActivityLogger.WriteImmediate("Cập nhật vé tháng", "Quản lý vé tháng", "Đã cập nhật vé tháng có mã: " + process.ticketMonth.Id);
                ReloadData();
                RefreshCompanySuggestions();
            }
        }

        /// <summary>
        /// Fetched once and shared by both editors. Also run after add, update and
        /// company-directory changes, so new companies and addresses show up as suggestions.
        /// </summary>
        private void RefreshCompanySuggestions()
        {
            DataTable companies = CompanyDirectoryProcess.GetCompanies();
            DataTable addresses = TicketMonthProcess.getTicketAddress();
            createEditor.SetCompanySuggestions(companies);
            editEditor.SetCompanySuggestions(companies);
            createEditor.SetAddressSuggestions(addresses);
            editEditor.SetAddressSuggestions(addresses);
        }

        /// <summary>
        /// Builds the delete list from every selected row, skipping rows whose id or rowid is
        /// blank. Only the first row per id is kept, compared case-insensitively; for example, rows
        /// A1/10, a1/11 and B2/12 give A1/10 and B2/12.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var allocations = gridTickets.SelectedRows.Cast<DataGridViewRow>()
                .Select(row => row.DataBoundItem as DataRowView)
                .Where(view => view != null)
                .Select(view => new KeyValuePair<string, string>(
                    Convert.ToString(view.Row["id"]),
                    Convert.ToString(view.Row["rowid"])))
                .Where(ticket => !String.IsNullOrWhiteSpace(ticket.Key) && !String.IsNullOrWhiteSpace(ticket.Value))
                .GroupBy(ticket => ticket.Key, StringComparer.OrdinalIgnoreCase)
                .Select(group => group.First())
                .ToList();

            if (allocations.Count == 0)
            {
                MessageBox.Show(
                    this,
                    "Vui lòng chọn một hoặc nhiều vé tháng trong danh sách.",
                    "Chưa chọn dữ liệu",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            string confirmation = allocations.Count == 1
                ? "Xóa vé tháng có mã " + allocations[0].Key + "?"
                : "Xóa " + allocations.Count + " vé tháng đã chọn?\r\nThao tác này không thể hoàn tác.";
            // Any answer other than Yes cancels before anything is deleted.
            if (MessageBox.Show(this, confirmation, "Xác nhận",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            // Each pass is deleted separately, and a failure is recorded and logged without
            // stopping the rest. The button is disabled and the wait cursor shown until the loop
            // ends; finally restores both even if a call throws.
            int deletedCount = 0;
            var failedAllocations = new List<string>();
            btnDelete.Enabled = false;
            bool previousWaitCursor = UseWaitCursor;
            UseWaitCursor = true;
            try
            {
                foreach (var allocation in allocations)
                {
                    if (TicketMonthProcess.deleteTicketList2(allocation.Key, allocation.Value, UserName))
                    {
                        deletedCount++;
                        UserActivityLogger.WriteImmediate("Xóa vé tháng", "Quản lý vé tháng", "Đã xóa vé tháng có mã: " + allocation.Key);
                    }
                    else
                    {
                        failedAllocations.Add(allocation.Key);
                        UserActivityLogger.WriteImmediate("Xóa vé tháng thất bại", "Quản lý vé tháng", "Không thể xóa vé tháng có mã: " + allocation.Key);
                    }
                }
            }
            finally
            {
                UseWaitCursor = previousWaitCursor;
                btnDelete.Enabled = true;
            }

            // For example, three selected with one failing gives "2/3" plus the failing id, shown
            // with a warning icon.
            string result = "Đã xóa " + deletedCount + "/" + allocations.Count + " vé tháng.";
            if (failedAllocations.Count > 0)
                result += "\r\nKhông thể xóa: " + String.Join(", ", failedAllocations);
            MessageBox.Show(this, result, "Kết quả xóa", MessageBoxButtons.OK,
                failedAllocations.Count == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            // The edit editor is cleared and the panel hidden, since the pass it showed may be
            // gone.
            selectedTicketId = null;
            selectedRowId = null;
            ReloadData();
            editEditor.ClearFields();
            StartCreateMode();
            SetEditorVisible(false);
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            ReloadData();
        }

        /// <summary>
        /// The bound grid only holds rows that pass the filter, so an empty search result also
        /// blocks the export.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            if (gridTickets.Rows.Count == 0)
            {
                MessageBox.Show(
                    this,
                    "Danh sách chưa có dữ liệu để xuất.",
                    "Xuất Excel",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
                dialog.DefaultExt = "xlsx";
                dialog.AddExtension = true;
                dialog.OverwritePrompt = true;
                dialog.RestoreDirectory = true;
                // The suggested name carries the export time as ddMMyyyy_HHmm, and OverwritePrompt
                // asks before an existing file is replaced.
                dialog.FileName = "Danh-sach-ve-thang_" + DateTime.Now.ToString("ddMMyyyy_HHmm") + ".xlsx";

                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                btnExportExcel.Enabled = false;
                bool previousWaitCursor = UseWaitCursor;
                UseWaitCursor = true;
                try
                {
                    // The summary grid is built only for the export and disposed right after; it
                    // is never added to the form.
                    using (DataGridView summaryGrid = CreateTicketSummaryGrid())
                    {
                        GridExcelExporter.Export(
                            gridTickets,
                            summaryGrid,
                            dialog.FileName,
                            "Danh sach ve thang",
                            "Tong quat");
                    }

                    UserActivityLogger.Write(
                        "Xuất Excel",
                        "Quản lý vé tháng",
                        "Xuất " + gridTickets.Rows.Count + " dòng đang hiển thị và sheet tổng quát ra file " + dialog.FileName);

                    DialogResult openFile = MessageBox.Show(
                        this,
                        "Đã xuất file Excel thành công.\r\nBạn có muốn mở file ngay không?",
                        "Xuất Excel",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Information);
                    if (openFile == DialogResult.Yes)
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(dialog.FileName) { UseShellExecute = true });
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        this,
                        "Không thể xuất file Excel.\r\n" + ex.Message,
                        "Xuất Excel",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                finally
                {
                    UseWaitCursor = previousWaitCursor;
                    btnExportExcel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Aggregates the visible grid rows, the current filter result, into one
        /// MonthlyTicketSummary per vehicle type plus a grand total. Types are grouped ignoring
        /// case, keeping the first spelling seen, and blank types share a fallback group. Example:
        /// two Car rows of 1,000,000 ending tomorrow and 500,000 ending yesterday give Count 2,
        /// Active 1, Expired 1, Amount 1,500,000.
        /// </summary>
        private DataGridView CreateTicketSummaryGrid()
        {
            var groups = new Dictionary<string, MonthlyTicketSummary>(StringComparer.CurrentCultureIgnoreCase);
            MonthlyTicketSummary totals = new MonthlyTicketSummary();
            foreach (DataGridViewRow row in gridTickets.Rows)
            {
                if (row.IsNewRow || !row.Visible) continue;

                string vehicleType = ReadCellText(row, "partName", "colVehicleType");
                if (String.IsNullOrWhiteSpace(vehicleType)) vehicleType = "Chưa phân loại";

                MonthlyTicketSummary group;
                if (!groups.TryGetValue(vehicleType, out group))
                {
                    group = new MonthlyTicketSummary();
                    groups.Add(vehicleType, group);
                }

                decimal amount = ReadDecimal(row, "amount", "colAmount");
                DateTime dateEnd = ReadDate(row, "dateend", "colDateEnd");
                // A pass stays active through the whole of its end date. A missing or unreadable
                // end date (MinValue) counts as expired.
                bool active = dateEnd != DateTime.MinValue && dateEnd.Date >= DateTime.Today;
                group.Add(amount, active);
                totals.Add(amount, active);
            }

            DataGridView summaryGrid = new DataGridView();
            summaryGrid.AllowUserToAddRows = false;
            summaryGrid.AutoGenerateColumns = false;
            summaryGrid.Columns.Add(CreateSummaryColumn("summaryType", "Phân loại vé tháng", 220));
            summaryGrid.Columns.Add(CreateSummaryColumn("summaryCount", "Số lượng", 95));
            summaryGrid.Columns.Add(CreateSummaryColumn("summaryActive", "Còn hạn", 95));
            summaryGrid.Columns.Add(CreateSummaryColumn("summaryExpired", "Hết hạn", 95));
            DataGridViewTextBoxColumn amountColumn = CreateSummaryColumn("summaryAmount", "Tổng phí đăng ký", 150);
            amountColumn.DefaultCellStyle.Format = "N0";
            summaryGrid.Columns.Add(amountColumn);

            // The total row comes first, followed by the types in ascending name order. The amount
            // column uses N0, so amounts show as whole numbers with group separators.
            AddSummaryRow(summaryGrid, "TỔNG CỘNG", totals);
            foreach (var group in groups.OrderBy(pair => pair.Key))
                AddSummaryRow(summaryGrid, group.Key, group.Value);

            return summaryGrid;
        }

        private static DataGridViewTextBoxColumn CreateSummaryColumn(string name, string header, int width)
        {
            return new DataGridViewTextBoxColumn
            {
                Name = name,
                HeaderText = header,
                Width = width,
                ReadOnly = true
            };
        }

        private static void AddSummaryRow(DataGridView grid, string typeName, MonthlyTicketSummary summary)
        {
            grid.Rows.Add(typeName, summary.Count, summary.Active, summary.Expired, summary.Amount);
        }

        /// <summary>
        /// Null or DBNull becomes empty text; any other value is converted and trimmed.
        /// </summary>
        private static string ReadCellText(DataGridViewRow row, params string[] columnNames)
        {
            object value = ReadCellValue(row, columnNames);
            return value == null || value == DBNull.Value ? String.Empty : Convert.ToString(value).Trim();
        }

        /// <summary>
        /// Tries Convert.ToDecimal first. If that throws, for example on text with a currency
        /// symbol, it retries with TryParse and NumberStyles.Any. Anything still unreadable counts
        /// as 0 and adds nothing to the totals.
        /// </summary>
        private static decimal ReadDecimal(DataGridViewRow row, params string[] columnNames)
        {
            object value = ReadCellValue(row, columnNames);
            if (value == null || value == DBNull.Value) return 0M;
            try { return Convert.ToDecimal(value, System.Globalization.CultureInfo.CurrentCulture); }
            catch
            {
                decimal parsed;
                return Decimal.TryParse(Convert.ToString(value), System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.CurrentCulture, out parsed) ? parsed : 0M;
            }
        }

        /// <summary>
        /// DateTime values are returned as they are; other values are parsed as text in the current
        /// culture. Null, DBNull or unparsable text give DateTime.MinValue, which the summary
        /// counts as expired.
        /// </summary>
        private static DateTime ReadDate(DataGridViewRow row, params string[] columnNames)
        {
            object value = ReadCellValue(row, columnNames);
            if (value == null || value == DBNull.Value) return DateTime.MinValue;
            DateTime parsed;
            return value is DateTime ? (DateTime)value
                : DateTime.TryParse(Convert.ToString(value), out parsed) ? parsed : DateTime.MinValue;
        }

        /// <summary>
        /// Prefers the bound DataRow, returning the first listed name that is a table column.
        /// Otherwise it scans grid columns in collection order, matching Name or DataPropertyName
        /// ignoring case, so column order rather than name order decides between candidates. Null
        /// means no match.
        /// </summary>
        private static object ReadCellValue(DataGridViewRow row, params string[] columnNames)
        {
            if (row == null || columnNames == null) return null;
            DataRowView view = row.DataBoundItem as DataRowView;
            if (view != null)
            {
                foreach (string columnName in columnNames)
                    if (!String.IsNullOrWhiteSpace(columnName) && view.Row.Table.Columns.Contains(columnName))
                        return view.Row[columnName];
            }

            DataGridView grid = row.DataGridView;
            if (grid == null) return null;
            foreach (DataGridViewColumn column in grid.Columns)
            foreach (string columnName in columnNames)
            {
                if (String.Equals(column.Name, columnName, StringComparison.OrdinalIgnoreCase) ||
                    String.Equals(column.DataPropertyName, columnName, StringComparison.OrdinalIgnoreCase))
                    return row.Cells[column.Index].Value;
            }

            return null;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        /// <summary>
        /// Doubling single quotes keeps a typed quote from ending the string literal in the
        /// RowFilter expression, and a blank or whitespace keyword clears the filter. The earlier
        /// suppression value is restored rather than false, so a call from ReloadData stays
        /// suppressed until ReloadData ends.
        /// </summary>
        private void ApplyFilter()
        {
            if (tickets == null) return;
            string keyword = MainForm1.EscapeLikeValue(txtSearch.Text);
            bool previousSuppression = suppressSelection;
            suppressSelection = true;
            try
            {
                tickets.DefaultView.RowFilter = String.IsNullOrWhiteSpace(keyword)
                    ? String.Empty
                    : "id LIKE '%" + keyword + "%' OR digit LIKE '%" + keyword + "%' OR tenkh LIKE '%" + keyword
                    + "%' OR company LIKE '%" + keyword + "%'";
                gridTickets.ClearSelection();
                UpdateListStatus();
            }
            finally
            {
                suppressSelection = previousSuppression;
            }
        }

        /// <summary>
        /// Resets to an empty create form. It drops the stored ids, clears the grid without loading
        /// anything, disables Copy and focuses the card field. It does not open the panel; callers
        /// do that with SetEditorVisible.
        /// </summary>
        private void StartCreateMode()
        {
            selectedTicketId = null;
            selectedRowId = null;
            suppressSelection = true;
            gridTickets.ClearSelection();
            suppressSelection = false;
            createEditor.ResetForCreate();
            btnCopy.Enabled = false;
            editorTabs.SelectedTab = tabCreate;
            createEditor.FocusCardId();
        }

        /// <summary>
        /// Always true, so card codes are accepted in every state of the form.
        /// </summary>
        public bool CanReceiveCardCode
        {
            get { return true; }
        }

        /// <summary>
        /// When the panel is hidden or the edit tab is showing, the code goes to the search box,
        /// where TextChanged filters the list. Only an open create tab puts it into the new pass's
        /// card id. Selecting the search text lets the next scan replace it.
        /// </summary>
        public void ReceiveCardCode(string cardId)
        {
            if (splitMain.Panel2Collapsed)
            {
                txtSearch.Text = cardId;
                txtSearch.Focus();
                txtSearch.SelectAll();
            }
            else if (editorTabs.SelectedTab == tabEdit)
            {
                txtSearch.Text = cardId;
                txtSearch.Focus();
                txtSearch.SelectAll();
            }
            else
            {
                createEditor.SetCardId(cardId);
                createEditor.FocusCardId();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. Panel2 is the fixed panel, so resizing the form changes
        /// the grid's width and keeps the editor's, and each panel has a 360-pixel minimum. The
        /// action bars flow right to left, so the first button added sits at the right edge. Copy
        /// starts disabled until a pass loads.
        /// </summary>
        private void InitializeComponent()
        {
            pnlHeader = new Panel();
            lblTitle = new Label();
            lblSubtitle = new Label();
            pnlToolbar = new Panel();
            lblSearch = new Label();
            txtSearch = new TextBox();
            btnReload = new Button();
            btnExportExcel = new Button();
            btnToggleEditor = new Button();
            lblCount = new Label();
            splitMain = new SplitContainer();
            gridTickets = new DataGridView();
            lblEmptyState = new Label();
            editorTabs = new TabControl();
            tabCreate = new TabPage();
            createEditor = new MonthlyTicketEditorControl();
            createActions = new FlowLayoutPanel();
            btnNew = new Button();
            btnAdd = new Button();
            tabEdit = new TabPage();
            editEditor = new MonthlyTicketEditorControl();
            editActions = new FlowLayoutPanel();
            btnDelete = new Button();
            btnUpdate = new Button();
            btnCopy = new Button();
            pnlHeader.SuspendLayout();
            pnlToolbar.SuspendLayout();
            ((ISupportInitialize)splitMain).BeginInit();
            splitMain.Panel1.SuspendLayout();
            splitMain.Panel2.SuspendLayout();
            splitMain.SuspendLayout();
            ((ISupportInitialize)gridTickets).BeginInit();
            editorTabs.SuspendLayout();
            tabCreate.SuspendLayout();
            createActions.SuspendLayout();
            tabEdit.SuspendLayout();
            editActions.SuspendLayout();
            SuspendLayout();
            //
            // pnlHeader
            //
            pnlHeader.BackColor = Color.FromArgb(25, 82, 145);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(lblSubtitle);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(1184, 82);
            pnlHeader.TabIndex = 1;
            pnlHeader.Visible = false;
            //
            // lblTitle
            //
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI Semibold", 18F, FontStyle.Bold);
            lblTitle.ForeColor = Color.FromArgb(17, 48, 83);
            lblTitle.Location = new Point(24, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(201, 32);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Quản lý vé tháng";
            //
            // lblSubtitle
            //
            lblSubtitle.AutoSize = true;
            lblSubtitle.ForeColor = Color.FromArgb(91, 105, 123);
            lblSubtitle.Location = new Point(26, 52);
            lblSubtitle.Name = "lblSubtitle";
            lblSubtitle.Size = new Size(412, 17);
            lblSubtitle.TabIndex = 1;
            lblSubtitle.Text = "Danh sách vé tháng với khu vực tạo mới và chỉnh sửa được tách riêng";
            //
            // pnlToolbar
            //
            pnlToolbar.BackColor = Color.White;
            pnlToolbar.Controls.Add(lblSearch);
            pnlToolbar.Controls.Add(txtSearch);
            pnlToolbar.Controls.Add(btnReload);
            pnlToolbar.Controls.Add(btnExportExcel);
            pnlToolbar.Controls.Add(btnToggleEditor);
            pnlToolbar.Controls.Add(lblCount);
            pnlToolbar.Dock = DockStyle.Top;
            pnlToolbar.Location = new Point(0, 0);
            pnlToolbar.Name = "pnlToolbar";
            pnlToolbar.Size = new Size(711, 108);
            pnlToolbar.TabIndex = 1;
            //
            // lblSearch
            //
            lblSearch.AutoSize = true;
            lblSearch.Location = new Point(16, 8);
            lblSearch.Name = "lblSearch";
            lblSearch.Size = new Size(275, 17);
            lblSearch.TabIndex = 0;
            lblSearch.Text = "Tìm mã thẻ, biển số, khách hàng hoặc công ty";
            //
            // txtSearch
            //
            txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSearch.Location = new Point(16, 31);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(679, 24);
            txtSearch.TabIndex = 1;
            txtSearch.TextChanged += txtSearch_TextChanged;
            //
            // btnReload
            //
            btnReload.BackColor = Color.FromArgb(17, 48, 83);
            btnReload.FlatAppearance.BorderSize = 0;
            btnReload.FlatStyle = FlatStyle.Flat;
            btnReload.ForeColor = Color.White;
            btnReload.Location = new Point(16, 65);
            btnReload.Name = "btnReload";
            btnReload.Size = new Size(88, 35);
            btnReload.TabIndex = 2;
            btnReload.Text = "Tải lại";
            btnReload.UseVisualStyleBackColor = false;
            btnReload.Click += btnReload_Click;
            //
            // btnExportExcel
            //
            btnExportExcel.BackColor = Color.FromArgb(14, 165, 164);
            btnExportExcel.FlatAppearance.BorderSize = 0;
            btnExportExcel.FlatStyle = FlatStyle.Flat;
            btnExportExcel.Font = new Font("Segoe UI Semibold", 9.25F, FontStyle.Bold);
            btnExportExcel.ForeColor = Color.White;
            btnExportExcel.Location = new Point(114, 65);
            btnExportExcel.Name = "btnExportExcel";
            btnExportExcel.Size = new Size(120, 35);
            btnExportExcel.TabIndex = 3;
            btnExportExcel.Text = "XUẤT EXCEL";
            btnExportExcel.UseVisualStyleBackColor = false;
            btnExportExcel.Click += btnExportExcel_Click;
            //
            // btnToggleEditor
            //
            btnToggleEditor.BackColor = Color.FromArgb(25, 82, 145);
            btnToggleEditor.FlatAppearance.BorderSize = 0;
            btnToggleEditor.FlatStyle = FlatStyle.Flat;
            btnToggleEditor.Font = new Font("Segoe UI Semibold", 9.25F, FontStyle.Bold);
            btnToggleEditor.ForeColor = Color.White;
            btnToggleEditor.Location = new Point(244, 65);
            btnToggleEditor.Name = "btnToggleEditor";
            btnToggleEditor.Size = new Size(146, 35);
            btnToggleEditor.TabIndex = 4;
            btnToggleEditor.Text = "＋  THÊM VÉ THÁNG";
            btnToggleEditor.UseVisualStyleBackColor = false;
            btnToggleEditor.Click += btnToggleEditor_Click;
            //
            // lblCount
            //
            lblCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblCount.Location = new Point(550, 70);
            lblCount.Name = "lblCount";
            lblCount.Size = new Size(145, 25);
            lblCount.TabIndex = 3;
            lblCount.Text = "Tổng số: 0";
            lblCount.TextAlign = ContentAlignment.MiddleRight;
            //
            // splitMain
            //
            splitMain.Dock = DockStyle.Fill;
            splitMain.FixedPanel = FixedPanel.Panel2;
            splitMain.Location = new Point(0, 82);
            splitMain.Name = "splitMain";
            splitMain.Panel1.Controls.Add(gridTickets);
            splitMain.Panel1.Controls.Add(pnlToolbar);
            splitMain.Panel1MinSize = 360;
            splitMain.Panel2.BackColor = Color.White;
            splitMain.Panel2.Controls.Add(editorTabs);
            splitMain.Panel2.Padding = new Padding(8);
            splitMain.Panel2MinSize = 360;
            splitMain.Size = new Size(1184, 619);
            splitMain.SplitterDistance = 711;
            splitMain.SplitterWidth = 8;
            splitMain.TabIndex = 0;
            splitMain.Resize += splitMain_Resize;
            //
            // gridTickets
            //
            gridTickets.AllowUserToAddRows = false;
            gridTickets.AllowUserToDeleteRows = false;
            gridTickets.Controls.Add(lblEmptyState);
            gridTickets.BackgroundColor = Color.White;
            gridTickets.BorderStyle = BorderStyle.None;
            gridTickets.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            gridTickets.ColumnHeadersHeight = 34;
            gridTickets.Dock = DockStyle.Fill;
            gridTickets.EnableHeadersVisualStyles = false;
            gridTickets.GridColor = Color.FromArgb(211, 220, 230);
            gridTickets.Location = new Point(0, 108);
            gridTickets.Name = "gridTickets";
            gridTickets.ReadOnly = true;
            gridTickets.RowHeadersVisible = false;
            gridTickets.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridTickets.Size = new Size(711, 511);
            gridTickets.TabIndex = 0;
            gridTickets.SelectionChanged += gridTickets_SelectionChanged;
            gridTickets.Resize += gridTickets_Resize;
            //
            // lblEmptyState
            //
            lblEmptyState.BackColor = Color.White;
            lblEmptyState.ForeColor = Color.FromArgb(91, 105, 123);
            lblEmptyState.Location = new Point(126, 211);
            lblEmptyState.Name = "lblEmptyState";
            lblEmptyState.Size = new Size(460, 90);
            lblEmptyState.TabIndex = 0;
            lblEmptyState.Text = "Chưa có vé tháng phù hợp\r\nHãy thay đổi từ khóa hoặc tạo vé tháng mới.";
            lblEmptyState.TextAlign = ContentAlignment.MiddleCenter;
            lblEmptyState.Visible = false;
            //
            // editorTabs
            //
            editorTabs.Appearance = TabAppearance.FlatButtons;
            editorTabs.Controls.Add(tabCreate);
            editorTabs.Controls.Add(tabEdit);
            editorTabs.Dock = DockStyle.Fill;
            editorTabs.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            editorTabs.ItemSize = new Size(130, 34);
            editorTabs.Location = new Point(8, 8);
            editorTabs.Name = "editorTabs";
            editorTabs.SelectedIndex = 0;
            editorTabs.Size = new Size(449, 603);
            editorTabs.SizeMode = TabSizeMode.Fixed;
            editorTabs.TabIndex = 0;
            //
            // tabCreate
            //
            tabCreate.BackColor = Color.White;
            tabCreate.Controls.Add(createEditor);
            tabCreate.Controls.Add(createActions);
            tabCreate.ForeColor = Color.FromArgb(31, 41, 55);
            tabCreate.Location = new Point(4, 38);
            tabCreate.Name = "tabCreate";
            tabCreate.Padding = new Padding(8);
            tabCreate.Size = new Size(441, 561);
            tabCreate.TabIndex = 0;
            tabCreate.Text = "Tạo mới";
            //
            // createEditor
            //
            createEditor.BackColor = Color.White;
            createEditor.Dock = DockStyle.Fill;
            createEditor.Font = new Font("Segoe UI", 9.5F);
            createEditor.Location = new Point(8, 8);
            createEditor.Name = "createEditor";
            createEditor.Size = new Size(425, 481);
            createEditor.TabIndex = 0;
            //
            // createActions
            //
            createActions.BackColor = Color.FromArgb(218, 233, 248);
            createActions.Controls.Add(btnNew);
            createActions.Controls.Add(btnAdd);
            createActions.Dock = DockStyle.Bottom;
            createActions.FlowDirection = FlowDirection.RightToLeft;
            createActions.Location = new Point(8, 489);
            createActions.Name = "createActions";
            createActions.Padding = new Padding(8, 13, 8, 8);
            createActions.Size = new Size(425, 64);
            createActions.TabIndex = 1;
            createActions.WrapContents = false;
            //
            // btnNew
            //
            btnNew.BackColor = Color.FromArgb(17, 48, 83);
            btnNew.FlatAppearance.BorderSize = 0;
            btnNew.FlatStyle = FlatStyle.Flat;
            btnNew.ForeColor = Color.White;
            btnNew.Location = new Point(317, 13);
            btnNew.Margin = new Padding(4, 0, 0, 0);
            btnNew.Name = "btnNew";
            btnNew.Size = new Size(92, 36);
            btnNew.TabIndex = 1;
            btnNew.Text = "Làm mới";
            btnNew.UseVisualStyleBackColor = false;
            btnNew.Click += btnNew_Click;
            //
            // btnAdd
            //
            btnAdd.BackColor = Color.FromArgb(25, 82, 145);
            btnAdd.FlatAppearance.BorderSize = 0;
            btnAdd.FlatStyle = FlatStyle.Flat;
            btnAdd.ForeColor = Color.White;
            btnAdd.Location = new Point(217, 13);
            btnAdd.Margin = new Padding(4, 0, 4, 0);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(92, 36);
            btnAdd.TabIndex = 0;
            btnAdd.Text = "Thêm mới";
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += btnAdd_Click;
            //
            // tabEdit
            //
            tabEdit.BackColor = Color.White;
            tabEdit.Controls.Add(editEditor);
            tabEdit.Controls.Add(editActions);
            tabEdit.ForeColor = Color.FromArgb(31, 41, 55);
            tabEdit.Location = new Point(4, 38);
            tabEdit.Name = "tabEdit";
            tabEdit.Padding = new Padding(8);
            tabEdit.Size = new Size(441, 561);
            tabEdit.TabIndex = 1;
            tabEdit.Text = "Chỉnh sửa";
            //
            // editEditor
            //
            editEditor.BackColor = Color.White;
            editEditor.Dock = DockStyle.Fill;
            editEditor.Font = new Font("Segoe UI", 9.5F);
            editEditor.Location = new Point(8, 8);
            editEditor.Name = "editEditor";
            editEditor.Size = new Size(425, 481);
            editEditor.TabIndex = 0;
            //
            // editActions
            //
            editActions.BackColor = Color.FromArgb(218, 233, 248);
            editActions.Controls.Add(btnDelete);
            editActions.Controls.Add(btnUpdate);
            editActions.Controls.Add(btnCopy);
            editActions.Dock = DockStyle.Bottom;
            editActions.FlowDirection = FlowDirection.RightToLeft;
            editActions.Location = new Point(8, 489);
            editActions.Name = "editActions";
            editActions.Padding = new Padding(8, 13, 8, 8);
            editActions.Size = new Size(425, 64);
            editActions.TabIndex = 1;
            editActions.WrapContents = false;
            //
            // btnDelete
            //
            btnDelete.BackColor = Color.FromArgb(196, 55, 66);
            btnDelete.FlatAppearance.BorderSize = 0;
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.ForeColor = Color.White;
            btnDelete.Location = new Point(317, 13);
            btnDelete.Margin = new Padding(4, 0, 0, 0);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(92, 36);
            btnDelete.TabIndex = 1;
            btnDelete.Text = "Xóa đã chọn";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += btnDelete_Click;
            //
            // btnUpdate
            //
            btnUpdate.BackColor = Color.FromArgb(14, 165, 164);
            btnUpdate.FlatAppearance.BorderSize = 0;
            btnUpdate.FlatStyle = FlatStyle.Flat;
            btnUpdate.ForeColor = Color.White;
            btnUpdate.Location = new Point(217, 13);
            btnUpdate.Margin = new Padding(4, 0, 4, 0);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(92, 36);
            btnUpdate.TabIndex = 0;
            btnUpdate.Text = "Cập nhật";
            btnUpdate.UseVisualStyleBackColor = false;
            btnUpdate.Click += btnUpdate_Click;
            //
            // btnCopy
            //
            btnCopy.BackColor = Color.FromArgb(25, 82, 145);
            btnCopy.Enabled = false;
            btnCopy.FlatAppearance.BorderSize = 0;
            btnCopy.FlatStyle = FlatStyle.Flat;
            btnCopy.ForeColor = Color.White;
            btnCopy.Location = new Point(117, 13);
            btnCopy.Margin = new Padding(4, 0, 4, 0);
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(92, 36);
            btnCopy.TabIndex = 2;
            btnCopy.Text = "Sao chép";
            btnCopy.UseVisualStyleBackColor = false;
            btnCopy.Click += btnCopy_Click;
            //
            // MonthlyTicketManagementForm
            //
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(232, 241, 250);
            ClientSize = new Size(1184, 701);
            Controls.Add(splitMain);
            Controls.Add(pnlHeader);
            Font = new Font("Segoe UI", 9.5F);
            MinimumSize = new Size(980, 620);
            Name = "MonthlyTicketManagementForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Quản lý vé tháng";
            WindowState = FormWindowState.Maximized;
            Load += MonthlyTicketManagementForm_Load;
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            pnlToolbar.ResumeLayout(false);
            pnlToolbar.PerformLayout();
            splitMain.Panel1.ResumeLayout(false);
            splitMain.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitMain).EndInit();
            splitMain.ResumeLayout(false);
            ((ISupportInitialize)gridTickets).EndInit();
            editorTabs.ResumeLayout(false);
            tabCreate.ResumeLayout(false);
            createActions.ResumeLayout(false);
            tabEdit.ResumeLayout(false);
            editActions.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Running counters for one summary row. Each Add increments Count and exactly one of
        /// Active or Expired, so Count always equals Active plus Expired.
        /// </summary>
        private sealed class MonthlyTicketSummary
        {
            internal int Count;
            internal int Active;
            internal int Expired;
            internal decimal Amount;

            internal void Add(decimal amount, bool active)
            {
                Count++;
                if (active) Active++; else Expired++;
                Amount += amount;
            }
        }
    }
}
