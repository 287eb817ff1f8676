/*
 * Offers to publish the e-invoices of monthly tickets just created. It lists the candidates that
 * MonthlyTicketInvoiceProcess.PrepareCandidates made pending, lets staff correct a candidate's buyer
 * details in MonthlyInvoiceInformationForm, and publishes each pending candidate as its own invoice
 * through MonthlyTicketInvoiceProcess.PublishAsync, showing every result in the list. Candidates
 * left unpublished when the dialog closes are marked as skipped, so they wait on the e-invoice
 * statistics screen for a later push.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
    /// <summary>
    /// Keeps the candidates list and the grid rows index for index, so a row's Index picks its
    /// record in edit and publish. A busy flag, set around the publish loop, blocks editing,
    /// another publish and closing. The attempted set, filled as the loop reaches each pending
    /// record, decides on closing which keys go to MarkSkipped. Status 1 marks a published record:
    /// the loop sets it on success, and edit, publish and the skip list pass such records by.
    /// </summary>
    internal class MonthlyInvoiceIssueForm : Form
    {
        /// <summary>
        /// Entry i is shown in grid row i; an edit replaces an entry in place and nothing reorders
        /// the list.
        /// </summary>
        private readonly List<MonthlyTicketInvoiceRecord> candidates;
        /// <summary>Keys a publish was tried for; the others are marked skipped on closing.</summary>
        private readonly HashSet<string> attempted = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// True only while the publish loop runs; its awaits let other events run, so edit, publish
        /// and closing check this first.
        /// </summary>
        private bool busy;

        /// <summary>
        /// Shows the dialog over owner when there is something to publish; no candidates, no dialog.
        /// </summary>
        internal static void ShowForCandidates(IWin32Window owner, IList<MonthlyTicketInvoiceRecord> candidates)
        {
            if (candidates == null || candidates.Count == 0) return;
            using (var form = new MonthlyInvoiceIssueForm(candidates))
                form.ShowDialog(owner);
        }

        internal MonthlyInvoiceIssueForm(IEnumerable<MonthlyTicketInvoiceRecord> candidates)
        {
            // Null entries are dropped before any row is added, so list and grid keep the same
            // length.
            this.candidates = candidates.Where(record => record != null).ToList();
            // The grid is created here, so this must run before rows are added.
            InitializeComponent();
            foreach (var record in this.candidates)
                gridCandidates.Rows.Add(record.CardNumber, record.PlateNumber,
                    string.IsNullOrWhiteSpace(record.Company) ? record.CustomerName : record.Company,
                    record.Amount.ToString("N0"), "Chờ phát hành");
            ModernTheme.Apply(this);
        }

        /// <summary>
        /// Opens the buyer details of the selected candidate, saves what is confirmed with its
        /// amount, and shows the record as it now stands.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            var row = gridCandidates.CurrentRow;
            if (row == null || busy) return;
            var record = candidates[row.Index];
            // A published record can no longer be edited.
            if (record.Status == 1) return;

            MonthlyInvoiceCustomerInfo information;
            decimal amount;
            // Passing 0 lets the information form read the configured VAT rate.
            using (var informationForm = new MonthlyInvoiceInformationForm(record, 0))
            {
                if (informationForm.ShowDialog(this) != DialogResult.OK) return;
                information = informationForm.InvoiceInformation;
                amount = informationForm.InvoiceAmount;
            }
            // Nothing is stored unless OK was pressed; on a failed save the record and its row
            // stay as they were.
            if (!MonthlyTicketInvoiceProcess.SaveInvoiceInformation(record.InvoiceKey, information, amount))
            {
                MessageBox.Show(this, "Không thể lưu thông tin người mua.\r\n" + MonthlyTicketInvoiceProcess.LastError,
                    "Hóa đơn điện tử", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reads the stored record back so the row shows what was saved, company name over
            // buyer name when a company is set; the old record is kept if nothing comes back.
            var saved = MonthlyTicketInvoiceProcess.GetInvoiceRecord(record.InvoiceKey) ?? record;
            candidates[row.Index] = saved;
            row.SetValues(saved.CardNumber, saved.PlateNumber,
                string.IsNullOrWhiteSpace(saved.Company) ? saved.CustomerName : saved.Company,
                saved.Amount.ToString("N0"), "Đã lưu thông tin, chờ phát hành");
        }

        /// <summary>
        /// Publishes every candidate not yet published, one invoice each, and writes each result
        /// into its row and the activity log.
        /// </summary>
        private async void btnPublish_Click(object sender, EventArgs e)
        {
            if (busy) return;
            SetBusy(true);
            int succeeded = 0, failed = 0;
            try
            {
                // Each publish is awaited before the next starts, so rows change status in list
                // order.
                for (int index = 0; index < candidates.Count; index++)
                {
                    var record = candidates[index];
                    if (record.Status == 1) continue;
                    // Added before the call, so a candidate whose publish fails is left out of the
                    // skip list on closing.
                    attempted.Add(record.InvoiceKey);
                    gridCandidates.Rows[index].Cells[colStatus.Index].Value = "Đang phát hành...";
                    // The UI stays responsive during the await; busy keeps the dialog from closing
                    // or publishing again meanwhile.
                    var result = await MonthlyTicketInvoiceProcess.PublishAsync(record.InvoiceKey);
                    if (result.Success)
                    {
                        record.Status = 1;
                        record.InvoiceNumber = result.InvoiceNumber;
                        succeeded++;
                    }
                    else
                        failed++;
                    // On failure the row shows the message from the publish step instead of a
                    // status.
                    gridCandidates.Rows[index].Cells[colStatus.Index].Value = result.Success
                        ? "Đã phát hành" + (string.IsNullOrWhiteSpace(result.InvoiceNumber) ? string.Empty : ", số " + result.InvoiceNumber)
                        : result.Message;
                    UserActivityLogger.Write("Phát hành hóa đơn vé tháng", "Quản lý vé tháng",
                        "Mã thẻ: " + record.CardNumber + "; số tiền: " + record.Amount.ToString("N0") + "; kết quả: " + result.Message);
                }
            }
            finally
            {
                // Buttons are re-enabled even if PublishAsync throws, though the summary below is
                // then not shown.
                SetBusy(false);
            }

            // Example: 3 candidates, 2 published and 1 failed, gives done false, a hint of 2
            // published and 1 pending in red, and the cancel button reading ĐÓNG.
            bool done = candidates.All(record => record.Status == 1);
            lblHint.ForeColor = failed == 0 ? Color.FromArgb(17, 122, 74) : ModernTheme.Danger;
            lblHint.Text = "Đã phát hành " + succeeded + " hóa đơn" + (failed == 0 ? "." : "; " + failed +
                " hóa đơn chưa phát hành được, có thể đẩy lại ở màn hình Thống kê hóa đơn điện tử.");
            btnPublish.Enabled = !done;
            btnEdit.Enabled = !done;
            btnLater.Text = done || failed > 0 ? "ĐÓNG" : "ĐỂ SAU";
        }

        private void SetBusy(bool value)
        {
            busy = value;
            UseWaitCursor = value;
            btnPublish.Enabled = !value;
            btnEdit.Enabled = !value;
            btnLater.Enabled = !value;
        }

        /// <summary>
        /// Stays open while publishing; otherwise the candidates never tried are marked skipped.
        /// </summary>
        private void MonthlyInvoiceIssueForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (busy)
            {
                // Refuses every close during publishing, Esc and the title-bar button included.
                e.Cancel = true;
                return;
            }
            // Only records neither published nor tried: of 4 candidates with 1 published, 1 failed
            // and 2 untouched, just the 2 untouched keys are sent.
            var skipped = candidates.Where(record => record.Status != 1 && !attempted.Contains(record.InvoiceKey))
                .Select(record => record.InvoiceKey).ToList();
            // A failed mark only warns; the dialog still closes.
            if (skipped.Count > 0 && !MonthlyTicketInvoiceProcess.MarkSkipped(skipped))
                MessageBox.Show(this, "Không thể lưu trạng thái bỏ qua phát hành.\r\n" + MonthlyTicketInvoiceProcess.LastError,
                    "Hóa đơn điện tử", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private Label lblTitle, lblHint;
        private DataGridView gridCandidates;
        private DataGridViewTextBoxColumn colCard, colPlate, colBuyer, colAmount, colStatus;
        private FlowLayoutPanel actionLayout;
        private Button btnPublish, btnEdit, btnLater;

        /// <summary>
        /// A title, the list of candidates, a hint and the actions: publish, edit the buyer details
        /// of the selected candidate, and later (Esc), which closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new Label { Name = "lblTitle", Dock = DockStyle.Top, Height = 42, Font = new Font("Segoe UI Semibold", 13F, FontStyle.Bold), Padding = new Padding(14, 10, 14, 0), Text = "Phát hành hóa đơn điện tử cho vé tháng vừa tạo" };
            colCard = new DataGridViewTextBoxColumn { Name = "colCard", HeaderText = "Mã thẻ", FillWeight = 16 };
            colPlate = new DataGridViewTextBoxColumn { Name = "colPlate", HeaderText = "Biển số", FillWeight = 16 };
            colBuyer = new DataGridViewTextBoxColumn { Name = "colBuyer", HeaderText = "Khách hàng/Công ty", FillWeight = 28 };
            colAmount = new DataGridViewTextBoxColumn { Name = "colAmount", HeaderText = "Số tiền", FillWeight = 14, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleRight } };
            colStatus = new DataGridViewTextBoxColumn { Name = "colStatus", HeaderText = "Trạng thái", FillWeight = 26 };
            gridCandidates = new DataGridView
            {
                Name = "gridCandidates", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BorderStyle = BorderStyle.None, ColumnHeadersHeight = 36,
                MultiSelect = false, ReadOnly = true, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            gridCandidates.Columns.AddRange(colCard, colPlate, colBuyer, colAmount, colStatus);
            // Rows stay in the order of the candidates they show.
            foreach (DataGridViewColumn column in gridCandidates.Columns) column.SortMode = DataGridViewColumnSortMode.NotSortable;
            gridCandidates.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) btnEdit_Click(sender, e); };
            lblHint = new Label { Name = "lblHint", Dock = DockStyle.Bottom, Height = 44, ForeColor = Color.FromArgb(91, 105, 123), Padding = new Padding(14, 6, 14, 0), Text = "Kiểm tra thông tin người mua rồi phát hành; chọn Để sau để đẩy hóa đơn sau ở màn hình Thống kê hóa đơn điện tử." };
            btnLater = new Button { Name = "btnLater", Text = "ĐỂ SAU", Size = new Size(110, 36), BackColor = Color.FromArgb(19, 55, 91), ForeColor = Color.White, FlatStyle = FlatStyle.Flat, DialogResult = DialogResult.Cancel, Margin = new Padding(8, 0, 0, 0) };
            btnPublish = new Button { Name = "btnPublish", Text = "PHÁT HÀNH", Size = new Size(130, 36), BackColor = Color.FromArgb(25, 82, 145), ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Margin = new Padding(8, 0, 0, 0) };
            btnEdit = new Button { Name = "btnEdit", Text = "NHẬP THÔNG TIN", Size = new Size(150, 36), BackColor = Color.FromArgb(14, 165, 164), ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Margin = new Padding(8, 0, 0, 0) };
            btnPublish.Click += btnPublish_Click;
            btnEdit.Click += btnEdit_Click;
            actionLayout = new FlowLayoutPanel { Name = "actionLayout", Dock = DockStyle.Bottom, Height = 54, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(10, 8, 14, 8), BackColor = Color.FromArgb(226, 238, 249) };
            actionLayout.Controls.AddRange(new Control[] { btnLater, btnPublish, btnEdit });

            Controls.Add(gridCandidates);
            Controls.Add(lblHint);
            Controls.Add(actionLayout);
            Controls.Add(lblTitle);
            CancelButton = btnLater;
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(760, 360);
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Hóa đơn điện tử";
            FormClosing += MonthlyInvoiceIssueForm_FormClosing;
        }
    }
}
