/*
 * Lets staff browse, filter and edit invoice configuration rows, with a grid of all rows on the
 * left and an editor for one row on the right. Rows are fetched from InvoiceConfigurationProcess
 * into a DataTable, filtered through a DataView and bound to the grid. Choosing a grid row fills
 * the editor and switches it to edit mode, and StartCreateMode clears it back to add mode. Add,
 * update and delete read the editor, call the process class, log the change, then reload the table
 * and reselect the affected row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
    public class InvoiceConfigurationForm : Form
    {
        /// <summary>
        /// The last table returned by GetConfigurations, or null; the total count label and the
        /// last-row delete warning use it rather than the filtered view.
        /// </summary>
        private DataTable configurations;
        /// <summary>
        /// Id of the row being edited; 0 means add mode, and Update and Delete both depend on it.
        /// </summary>
        private int selectedConfigId;
        /// <summary>
        /// Set while the grid is rebound or cleared so that gridConfigurations_SelectionChanged
        /// ignores those events and leaves the editor as it is.
        /// </summary>
        private bool loadingSelection;

        public InvoiceConfigurationForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that every control already exists when the theme
            // is applied.
            ModernTheme.Apply(this);
        }

        private void InvoiceConfigurationForm_Load(object sender, EventArgs e)
        {
            ReloadConfigurations();
            // Called after the reload so that the form opens blank in add mode, with Add enabled
            // and Update and Delete disabled.
            StartCreateMode();
        }

        /// <summary>
        /// A configIdToSelect of 0 or less skips reselection; a row hidden by the current search
        /// text cannot be found and stays unselected.
        /// </summary>
        private void ReloadConfigurations(int configIdToSelect = 0)
        {
            configurations = InvoiceConfigurationProcess.GetConfigurations();
            ApplyFilter();
            lblCount.Text = "Tổng số: " + (configurations == null ? 0 : configurations.Rows.Count);
            if (configIdToSelect > 0) SelectConfiguration(configIdToSelect);
            // Any non-blank LastError left after the fetch is shown in the same warning box as a
            // failed save.
            if (!string.IsNullOrWhiteSpace(InvoiceConfigurationProcess.LastError)) ShowSaveError();
        }

        private void ApplyFilter()
        {
            if (configurations == null)
            {
                GridViewPerformance.Bind(gridConfigurations, new DataTable());
                lblVisibleCount.Text = "Đang hiển thị: 0";
                return;
            }

            DataView view = new DataView(configurations);
            string filter = txtSearch.Text.Trim();
            if (filter.Length > 0)
            {
                // Escapes the text for a DataView LIKE filter, where quotes are doubled and
                // wildcards are wrapped in brackets. "[" must be replaced first, or the brackets
                // added for % and * would be escaped again; "50%" becomes "50[%]" and "O'Hara"
                // becomes "O''Hara".
                string safe = filter.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
                view.RowFilter = "location LIKE '%" + safe + "%' OR apiuser LIKE '%" + safe + "%' OR apiurl LIKE '%" + safe + "%' OR pattern LIKE '%" + safe + "%' OR serial LIKE '%" + safe + "%'";
            }
            // Binding and ClearSelection both raise SelectionChanged; the flag keeps those events
            // from overwriting what is in the editor.
            loadingSelection = true;
            try
            {
                GridViewPerformance.Bind(gridConfigurations, view);
                gridConfigurations.ClearSelection();
            }
            finally { loadingSelection = false; }
            lblVisibleCount.Text = "Đang hiển thị: " + view.Count;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e) { ApplyFilter(); }
        /// <summary>
        /// Clearing the search box raises TextChanged, which filters the old table once before the
        /// fresh fetch.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e) { txtSearch.Clear(); ReloadConfigurations(); StartCreateMode(); }

        private void gridConfigurations_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is read instead of SelectedRows because SelectGridRow moves CurrentCell,
            // and that move is what triggers this handler.
            if (loadingSelection || gridConfigurations.CurrentRow == null) return;
            DataRowView rowView = gridConfigurations.CurrentRow.DataBoundItem as DataRowView;
            if (rowView == null) return;
            selectedConfigId = Convert.ToInt32(rowView.Row["configid"]);
            chkUseIKey.Checked = Convert.ToInt32(rowView.Row["isikey"]) == 1;
            txtApiUser.Text = Convert.ToString(rowView.Row["apiuser"]);
            txtApiPassword.Text = Convert.ToString(rowView.Row["apipassword"]);
            txtPublishUser.Text = Convert.ToString(rowView.Row["publishuser"]);
            txtPublishPassword.Text = Convert.ToString(rowView.Row["publishpassword"]);
            txtApiUrl.Text = Convert.ToString(rowView.Row["apiurl"]);
            txtApiUrl1.Text = Convert.ToString(rowView.Row["apiurl1"]);
            txtApiUrl2.Text = Convert.ToString(rowView.Row["apiurl2"]);
            txtTaxCode.Text = Convert.ToString(rowView.Row["taxcode"]);
            txtLocation.Text = Convert.ToString(rowView.Row["location"]);
            txtSerial.Text = Convert.ToString(rowView.Row["serial"]);
            txtPattern.Text = Convert.ToString(rowView.Row["pattern"]);
            // Text that does not parse gives 0, and a number is clamped to the control's range (0
            // to 100 by default), so "125" becomes 100.
            int vat; nudVatRate.Value = int.TryParse(Convert.ToString(rowView.Row["vatrate"]), out vat) ? Math.Max(nudVatRate.Minimum, Math.Min(nudVatRate.Maximum, vat)) : 0;
            lblEditorTitle.Text = "Chỉnh sửa cấu hình: " + txtLocation.Text;
            btnAdd.Enabled = false; btnUpdate.Enabled = true; btnDelete.Enabled = true;
        }

        private void btnNew_Click(object sender, EventArgs e) { StartCreateMode(); }

        /// <summary>
        /// Wrapped in loadingSelection because ClearSelection would otherwise reload the old row
        /// into the editor. It resets the defaults to VAT 10 and IKey checked.
        /// </summary>
        private void StartCreateMode()
        {
            loadingSelection = true;
            try
            {
                selectedConfigId = 0; gridConfigurations.ClearSelection();
                txtLocation.Clear(); txtApiUser.Clear(); txtApiPassword.Clear();
                txtPublishUser.Clear(); txtPublishPassword.Clear(); txtApiUrl.Clear();
                txtApiUrl1.Clear(); txtApiUrl2.Clear(); txtTaxCode.Clear();
                txtSerial.Clear(); txtPattern.Clear(); nudVatRate.Value = 10; chkUseIKey.Checked = true;
                lblEditorTitle.Text = "Thêm cấu hình hóa đơn mới";
                tabEditor.SelectedTab = tabApi; btnAdd.Enabled = true; btnUpdate.Enabled = false; btnDelete.Enabled = false;
                txtLocation.Focus();
            }
            finally { loadingSelection = false; }
        }

        private void chkShowPasswords_CheckedChanged(object sender, EventArgs e)
        {
            // Passwords are masked whenever the box is unchecked, which matches the initial masked
            // state set in InitializeComponent.
            bool masked = !chkShowPasswords.Checked;
            txtApiPassword.UseSystemPasswordChar = masked;
            txtPublishPassword.UseSystemPasswordChar = masked;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            InvoiceConfigurationItem item = ReadEditor();
            // On failure the method returns early, leaving the editor unchanged so the input can
            // be corrected.
            if (!InvoiceConfigurationProcess.Add(item)) { ShowSaveError(); return; }
            UserActivityLogger.WriteImmediate("Thêm cấu hình hóa đơn", "Cấu hình hóa đơn", "Đã thêm cấu hình Location: " + item.Location);
            ReloadConfigurations();
            // The new row's id is not known here, so the row is found by location instead; the
            // first case-insensitive match wins.
            SelectConfigurationByLocation(item.Location);
            MessageBox.Show(this, "Đã thêm cấu hình hóa đơn.", "Cấu hình hóa đơn", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            InvoiceConfigurationItem item = ReadEditor();
            // Update is only enabled after a grid row has filled selectedConfigId.
            item.Id = selectedConfigId;
            if (!InvoiceConfigurationProcess.Update(item)) { ShowSaveError(); return; }
            UserActivityLogger.WriteImmediate("Cập nhật cấu hình hóa đơn", "Cấu hình hóa đơn", "Đã cập nhật cấu hình Location: " + item.Location);
            ReloadConfigurations(item.Id);
            MessageBox.Show(this, "Đã cập nhật cấu hình hóa đơn.", "Cấu hình hóa đơn", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (selectedConfigId <= 0) return;
            // The count comes from the last reload, so the extra warning appears when that table
            // held one row or none.
            string warning = configurations != null && configurations.Rows.Count <= 1 ? "Đây là cấu hình hóa đơn cuối cùng. Sau khi xóa, chức năng xuất hóa đơn sẽ không hoạt động cho đến khi tạo cấu hình mới.\r\n\r\n" : string.Empty;
            if (MessageBox.Show(this, warning + "Bạn có chắc muốn xóa cấu hình “" + txtLocation.Text.Trim() + "”?", "Xác nhận xóa", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            // The location is captured after confirmation, and the log entry is written only if
            // Delete succeeds.
            string deletedLocation = txtLocation.Text.Trim();
            if (!InvoiceConfigurationProcess.Delete(selectedConfigId)) { ShowSaveError(); return; }
            UserActivityLogger.WriteImmediate("Xóa cấu hình hóa đơn", "Cấu hình hóa đơn", "Đã xóa cấu hình Location: " + deletedLocation);
            ReloadConfigurations(); StartCreateMode();
        }

        /// <summary>
        /// Copies text exactly as typed, without trimming; VatRate holds whole numbers because the
        /// spinner has no decimal places.
        /// </summary>
        private InvoiceConfigurationItem ReadEditor()
        {
            return new InvoiceConfigurationItem
            {
                UseIKey = chkUseIKey.Checked,
                ApiUser = txtApiUser.Text,
                ApiPassword = txtApiPassword.Text,
                PublishUser = txtPublishUser.Text,
                PublishPassword = txtPublishPassword.Text,
                ApiUrl = txtApiUrl.Text,
                ApiUrl1 = txtApiUrl1.Text,
                ApiUrl2 = txtApiUrl2.Text,
                TaxCode = txtTaxCode.Text,
                Location = txtLocation.Text,
                Serial = txtSerial.Text,
                Pattern = txtPattern.Text,
                VatRate = Convert.ToInt32(nudVatRate.Value)
            };
        }

        private void SelectConfiguration(int configId)
        {
            foreach (DataGridViewRow row in gridConfigurations.Rows)
            {
                DataRowView rowView = row.DataBoundItem as DataRowView;
                if (rowView == null || Convert.ToInt32(rowView.Row["configid"]) != configId) continue;
                SelectGridRow(row); break;
            }
        }

        private void SelectConfigurationByLocation(string location)
        {
            foreach (DataGridViewRow row in gridConfigurations.Rows)
            {
                DataRowView rowView = row.DataBoundItem as DataRowView;
                if (rowView == null || !string.Equals(Convert.ToString(rowView.Row["location"]), location, StringComparison.CurrentCultureIgnoreCase)) continue;
                SelectGridRow(row); break;
            }
        }

        /// <summary>
        /// Setting row.Selected alone does not move CurrentRow. Setting CurrentCell on the first
        /// visible column also raises SelectionChanged, which fills the editor.
        /// </summary>
        private void SelectGridRow(DataGridViewRow row)
        {
            row.Selected = true;
            DataGridViewColumn column = gridConfigurations.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (column != null) gridConfigurations.CurrentCell = row.Cells[column.Index];
        }

        private void ShowSaveError()
        {
            // Falls back to a generic message when LastError is blank.
            MessageBox.Show(this, string.IsNullOrWhiteSpace(InvoiceConfigurationProcess.LastError) ? "Không thể xử lý cấu hình hóa đơn." : InvoiceConfigurationProcess.LastError, "Cấu hình hóa đơn", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel mainLayout, listLayout, searchLayout, editorLayout, apiLayout, invoiceLayout;
        private FlowLayoutPanel actionLayout;
        private Label lblSearch, lblVisibleCount, lblCount, lblEditorTitle, lblApiLocation, lblApiUser, lblApiPassword, lblPublishUser, lblPublishPassword, lblApiUrl, lblApiUrl1, lblApiUrl2, lblTaxCode, lblPattern, lblSerial, lblVatRate, lblHint;
        private TextBox txtSearch, txtLocation, txtApiUser, txtApiPassword, txtPublishUser, txtPublishPassword, txtApiUrl, txtApiUrl1, txtApiUrl2, txtTaxCode, txtSerial, txtPattern;
        private Button btnReload, btnNew, btnAdd, btnUpdate, btnDelete;
        private CheckBox chkShowPasswords, chkUseIKey;
        private NumericUpDown nudVatRate;
        private DataGridView gridConfigurations;
        private DataGridViewTextBoxColumn colConfigId, colLocation, colApiUser, colApiUrl, colPattern, colSerial, colVatRate;
        private DataGridViewCheckBoxColumn colUseIKey;
        private TabControl tabEditor;
        private TabPage tabApi, tabInvoice;
        private Panel pnlEditor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column layout: the search bar and grid on the left, and a tabbed editor
        /// with action buttons on the right. MaxLength values cap input length, for example 10
        /// characters for location, pattern and serial. It also wires every event handler used
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainLayout = new TableLayoutPanel(); this.listLayout = new TableLayoutPanel(); this.searchLayout = new TableLayoutPanel(); this.lblSearch = new Label(); this.txtSearch = new TextBox(); this.btnReload = new Button(); this.lblVisibleCount = new Label(); this.lblCount = new Label(); this.gridConfigurations = new DataGridView(); this.pnlEditor = new Panel(); this.editorLayout = new TableLayoutPanel(); this.lblEditorTitle = new Label(); this.tabEditor = new TabControl(); this.tabApi = new TabPage(); this.apiLayout = new TableLayoutPanel(); this.lblApiLocation = new Label(); this.txtLocation = new TextBox(); this.lblApiUser = new Label(); this.txtApiUser = new TextBox(); this.lblApiPassword = new Label(); this.txtApiPassword = new TextBox(); this.lblPublishUser = new Label(); this.txtPublishUser = new TextBox(); this.lblPublishPassword = new Label(); this.txtPublishPassword = new TextBox(); this.lblApiUrl = new Label(); this.txtApiUrl = new TextBox(); this.lblApiUrl1 = new Label(); this.txtApiUrl1 = new TextBox(); this.lblApiUrl2 = new Label(); this.txtApiUrl2 = new TextBox(); this.chkShowPasswords = new CheckBox(); this.tabInvoice = new TabPage(); this.invoiceLayout = new TableLayoutPanel(); this.lblTaxCode = new Label(); this.txtTaxCode = new TextBox(); this.lblPattern = new Label(); this.txtPattern = new TextBox(); this.lblSerial = new Label(); this.txtSerial = new TextBox(); this.lblVatRate = new Label(); this.nudVatRate = new NumericUpDown(); this.chkUseIKey = new CheckBox(); this.lblHint = new Label(); this.actionLayout = new FlowLayoutPanel(); this.btnDelete = new Button(); this.btnUpdate = new Button(); this.btnAdd = new Button(); this.btnNew = new Button();
            this.mainLayout.SuspendLayout(); this.listLayout.SuspendLayout(); this.searchLayout.SuspendLayout(); ((System.ComponentModel.ISupportInitialize)(this.gridConfigurations)).BeginInit(); this.pnlEditor.SuspendLayout(); this.editorLayout.SuspendLayout(); this.tabEditor.SuspendLayout(); this.tabApi.SuspendLayout(); this.apiLayout.SuspendLayout(); this.tabInvoice.SuspendLayout(); this.invoiceLayout.SuspendLayout(); ((System.ComponentModel.ISupportInitialize)(this.nudVatRate)).BeginInit(); this.actionLayout.SuspendLayout(); this.SuspendLayout();
            // mainLayout
            this.mainLayout.ColumnCount = 2; this.mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 63F)); this.mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37F)); this.mainLayout.Controls.Add(this.listLayout, 0, 0); this.mainLayout.Controls.Add(this.pnlEditor, 1, 0); this.mainLayout.Dock = DockStyle.Fill; this.mainLayout.Location = new Point(0, 0); this.mainLayout.Name = "mainLayout"; this.mainLayout.Padding = new Padding(12); this.mainLayout.RowCount = 1; this.mainLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F)); this.mainLayout.Size = new Size(1280, 720); this.mainLayout.TabIndex = 0;
            // listLayout
            this.listLayout.BackColor = Color.White; this.listLayout.ColumnCount = 1; this.listLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F)); this.listLayout.Controls.Add(this.searchLayout, 0, 0); this.listLayout.Controls.Add(this.gridConfigurations, 0, 1); this.listLayout.Dock = DockStyle.Fill; this.listLayout.Location = new Point(12, 12); this.listLayout.Margin = new Padding(0, 0, 8, 0); this.listLayout.Name = "listLayout"; this.listLayout.RowCount = 2; this.listLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 76F)); this.listLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F)); this.listLayout.Size = new Size(783, 696); this.listLayout.TabIndex = 0;
            // searchLayout
            this.searchLayout.ColumnCount = 4; this.searchLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F)); this.searchLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F)); this.searchLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F)); this.searchLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 145F)); this.searchLayout.Controls.Add(this.lblSearch, 0, 0); this.searchLayout.Controls.Add(this.txtSearch, 1, 0); this.searchLayout.Controls.Add(this.btnReload, 2, 0); this.searchLayout.Controls.Add(this.lblVisibleCount, 3, 0); this.searchLayout.Controls.Add(this.lblCount, 3, 1); this.searchLayout.Dock = DockStyle.Fill; this.searchLayout.Location = new Point(3, 3); this.searchLayout.Name = "searchLayout"; this.searchLayout.Padding = new Padding(10, 8, 10, 6); this.searchLayout.RowCount = 2; this.searchLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F)); this.searchLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F)); this.searchLayout.Size = new Size(777, 70); this.searchLayout.TabIndex = 0;
            this.lblSearch.Dock = DockStyle.Fill; this.lblSearch.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblSearch.Location = new Point(13, 8); this.lblSearch.Name = "lblSearch"; this.lblSearch.Size = new Size(84, 34); this.lblSearch.TabIndex = 0; this.lblSearch.Text = "Tìm kiếm"; this.lblSearch.TextAlign = ContentAlignment.MiddleLeft;
            this.txtSearch.Dock = DockStyle.Fill; this.txtSearch.Location = new Point(100, 12); this.txtSearch.Margin = new Padding(0, 4, 10, 4); this.txtSearch.Name = "txtSearch"; this.txtSearch.Size = new Size(407, 23); this.txtSearch.TabIndex = 1; this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            this.btnReload.BackColor = Color.FromArgb(31, 91, 153); this.btnReload.Dock = DockStyle.Fill; this.btnReload.FlatStyle = FlatStyle.Flat; this.btnReload.ForeColor = Color.White; this.btnReload.Location = new Point(517, 10); this.btnReload.Margin = new Padding(0, 2, 8, 2); this.btnReload.Name = "btnReload"; this.btnReload.Size = new Size(97, 30); this.btnReload.TabIndex = 2; this.btnReload.Text = "Tải lại"; this.btnReload.UseVisualStyleBackColor = false; this.btnReload.Click += new EventHandler(this.btnReload_Click);
            this.lblVisibleCount.Dock = DockStyle.Fill; this.lblVisibleCount.Location = new Point(625, 8); this.lblVisibleCount.Name = "lblVisibleCount"; this.lblVisibleCount.Size = new Size(139, 34); this.lblVisibleCount.TabIndex = 3; this.lblVisibleCount.Text = "Đang hiển thị: 0"; this.lblVisibleCount.TextAlign = ContentAlignment.MiddleRight;
            this.lblCount.Dock = DockStyle.Fill; this.lblCount.Location = new Point(625, 42); this.lblCount.Name = "lblCount"; this.lblCount.Size = new Size(139, 25); this.lblCount.TabIndex = 4; this.lblCount.Text = "Tổng số: 0"; this.lblCount.TextAlign = ContentAlignment.MiddleRight;
            this.gridConfigurations.AllowUserToAddRows = false; this.gridConfigurations.AllowUserToDeleteRows = false; this.gridConfigurations.AllowUserToResizeRows = false; this.gridConfigurations.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; this.gridConfigurations.BackgroundColor = Color.White; this.gridConfigurations.BorderStyle = BorderStyle.None; this.gridConfigurations.ColumnHeadersHeight = 38; this.gridConfigurations.Dock = DockStyle.Fill; this.gridConfigurations.Location = new Point(3, 79); this.gridConfigurations.MultiSelect = false; this.gridConfigurations.Name = "gridConfigurations"; this.gridConfigurations.ReadOnly = true; this.gridConfigurations.RowHeadersVisible = false; this.gridConfigurations.RowTemplate.Height = 32; this.gridConfigurations.SelectionMode = DataGridViewSelectionMode.FullRowSelect; this.gridConfigurations.Size = new Size(777, 614); this.gridConfigurations.TabIndex = 1; this.gridConfigurations.SelectionChanged += new EventHandler(this.gridConfigurations_SelectionChanged);
            // pnlEditor and editor
            this.pnlEditor.BackColor = Color.White; this.pnlEditor.Controls.Add(this.editorLayout); this.pnlEditor.Dock = DockStyle.Fill; this.pnlEditor.Location = new Point(811, 12); this.pnlEditor.Margin = new Padding(8, 0, 0, 0); this.pnlEditor.Name = "pnlEditor"; this.pnlEditor.Size = new Size(457, 696); this.pnlEditor.TabIndex = 1;
            this.editorLayout.ColumnCount = 1; this.editorLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F)); this.editorLayout.Controls.Add(this.lblEditorTitle, 0, 0); this.editorLayout.Controls.Add(this.tabEditor, 0, 1); this.editorLayout.Controls.Add(this.lblHint, 0, 2); this.editorLayout.Controls.Add(this.actionLayout, 0, 3); this.editorLayout.Dock = DockStyle.Fill; this.editorLayout.Location = new Point(0, 0); this.editorLayout.Name = "editorLayout"; this.editorLayout.Padding = new Padding(12); this.editorLayout.RowCount = 4; this.editorLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F)); this.editorLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F)); this.editorLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F)); this.editorLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F)); this.editorLayout.Size = new Size(457, 696); this.editorLayout.TabIndex = 0;
            this.lblEditorTitle.Dock = DockStyle.Fill; this.lblEditorTitle.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold); this.lblEditorTitle.Location = new Point(15, 12); this.lblEditorTitle.Name = "lblEditorTitle"; this.lblEditorTitle.Size = new Size(427, 44); this.lblEditorTitle.TabIndex = 0; this.lblEditorTitle.Text = "Thêm cấu hình hóa đơn mới"; this.lblEditorTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.tabEditor.Controls.Add(this.tabApi); this.tabEditor.Controls.Add(this.tabInvoice); this.tabEditor.Dock = DockStyle.Fill; this.tabEditor.Font = new Font("Segoe UI", 9F); this.tabEditor.Location = new Point(15, 59); this.tabEditor.Name = "tabEditor"; this.tabEditor.SelectedIndex = 0; this.tabEditor.Size = new Size(427, 510); this.tabEditor.TabIndex = 1;
            this.tabApi.AutoScroll = true; this.tabApi.BackColor = Color.White; this.tabApi.Controls.Add(this.apiLayout); this.tabApi.Location = new Point(4, 24); this.tabApi.Name = "tabApi"; this.tabApi.Size = new Size(419, 482); this.tabApi.TabIndex = 0; this.tabApi.Text = "Kết nối API";
            this.apiLayout.AutoScroll = true; this.apiLayout.ColumnCount = 2; this.apiLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 145F)); this.apiLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.apiLayout.Controls.Add(this.lblApiLocation, 0, 0); this.apiLayout.Controls.Add(this.txtLocation, 1, 0);
            this.apiLayout.Controls.Add(this.lblApiUser, 0, 1); this.apiLayout.Controls.Add(this.txtApiUser, 1, 1);
            this.apiLayout.Controls.Add(this.lblApiPassword, 0, 2); this.apiLayout.Controls.Add(this.txtApiPassword, 1, 2);
            this.apiLayout.Controls.Add(this.lblPublishUser, 0, 3); this.apiLayout.Controls.Add(this.txtPublishUser, 1, 3);
            this.apiLayout.Controls.Add(this.lblPublishPassword, 0, 4); this.apiLayout.Controls.Add(this.txtPublishPassword, 1, 4);
            this.apiLayout.Controls.Add(this.lblApiUrl, 0, 5); this.apiLayout.Controls.Add(this.txtApiUrl, 1, 5);
            this.apiLayout.Controls.Add(this.lblApiUrl1, 0, 6); this.apiLayout.Controls.Add(this.txtApiUrl1, 1, 6);
            this.apiLayout.Controls.Add(this.lblApiUrl2, 0, 7); this.apiLayout.Controls.Add(this.txtApiUrl2, 1, 7);
            this.apiLayout.Controls.Add(this.chkShowPasswords, 1, 8);
            this.apiLayout.Dock = DockStyle.Top; this.apiLayout.Location = new Point(0, 0); this.apiLayout.Name = "apiLayout"; this.apiLayout.Padding = new Padding(10, 12, 10, 8); this.apiLayout.RowCount = 9;
            for (int i = 0; i < 8; i++) this.apiLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 43F)); this.apiLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 43F)); this.apiLayout.Size = new Size(419, 415); this.apiLayout.TabIndex = 0;
            this.lblApiLocation.Dock = DockStyle.Fill; this.lblApiLocation.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblApiLocation.Location = new Point(13, 12); this.lblApiLocation.Name = "lblApiLocation"; this.lblApiLocation.Size = new Size(139, 43); this.lblApiLocation.TabIndex = 0; this.lblApiLocation.Text = "Mã Location (*)"; this.lblApiLocation.TextAlign = ContentAlignment.MiddleLeft;
            this.txtLocation.Dock = DockStyle.Fill; this.txtLocation.Location = new Point(158, 20); this.txtLocation.Margin = new Padding(3, 8, 3, 8); this.txtLocation.MaxLength = 10; this.txtLocation.Name = "txtLocation"; this.txtLocation.Size = new Size(248, 23); this.txtLocation.TabIndex = 1;
            this.lblApiUser.Dock = DockStyle.Fill; this.lblApiUser.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblApiUser.Location = new Point(13, 55); this.lblApiUser.Name = "lblApiUser"; this.lblApiUser.Size = new Size(139, 43); this.lblApiUser.TabIndex = 2; this.lblApiUser.Text = "Tài khoản API"; this.lblApiUser.TextAlign = ContentAlignment.MiddleLeft;
            this.txtApiUser.Dock = DockStyle.Fill; this.txtApiUser.Location = new Point(158, 63); this.txtApiUser.Margin = new Padding(3, 8, 3, 8); this.txtApiUser.MaxLength = 50; this.txtApiUser.Name = "txtApiUser"; this.txtApiUser.Size = new Size(248, 23); this.txtApiUser.TabIndex = 3;
            this.lblApiPassword.Dock = DockStyle.Fill; this.lblApiPassword.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblApiPassword.Location = new Point(13, 98); this.lblApiPassword.Name = "lblApiPassword"; this.lblApiPassword.Size = new Size(139, 43); this.lblApiPassword.TabIndex = 4; this.lblApiPassword.Text = "Mật khẩu API"; this.lblApiPassword.TextAlign = ContentAlignment.MiddleLeft;
            this.txtApiPassword.Dock = DockStyle.Fill; this.txtApiPassword.Location = new Point(158, 106); this.txtApiPassword.Margin = new Padding(3, 8, 3, 8); this.txtApiPassword.MaxLength = 100; this.txtApiPassword.Name = "txtApiPassword"; this.txtApiPassword.Size = new Size(248, 23); this.txtApiPassword.TabIndex = 5; this.txtApiPassword.UseSystemPasswordChar = true;
            this.lblPublishUser.Dock = DockStyle.Fill; this.lblPublishUser.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblPublishUser.Location = new Point(13, 141); this.lblPublishUser.Name = "lblPublishUser"; this.lblPublishUser.Size = new Size(139, 43); this.lblPublishUser.TabIndex = 6; this.lblPublishUser.Text = "Tài khoản phát hành"; this.lblPublishUser.TextAlign = ContentAlignment.MiddleLeft;
            this.txtPublishUser.Dock = DockStyle.Fill; this.txtPublishUser.Location = new Point(158, 149); this.txtPublishUser.Margin = new Padding(3, 8, 3, 8); this.txtPublishUser.MaxLength = 50; this.txtPublishUser.Name = "txtPublishUser"; this.txtPublishUser.Size = new Size(248, 23); this.txtPublishUser.TabIndex = 7;
            this.lblPublishPassword.Dock = DockStyle.Fill; this.lblPublishPassword.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblPublishPassword.Location = new Point(13, 184); this.lblPublishPassword.Name = "lblPublishPassword"; this.lblPublishPassword.Size = new Size(139, 43); this.lblPublishPassword.TabIndex = 8; this.lblPublishPassword.Text = "Mật khẩu phát hành"; this.lblPublishPassword.TextAlign = ContentAlignment.MiddleLeft;
            this.txtPublishPassword.Dock = DockStyle.Fill; this.txtPublishPassword.Location = new Point(158, 192); this.txtPublishPassword.Margin = new Padding(3, 8, 3, 8); this.txtPublishPassword.MaxLength = 100; this.txtPublishPassword.Name = "txtPublishPassword"; this.txtPublishPassword.Size = new Size(248, 23); this.txtPublishPassword.TabIndex = 9; this.txtPublishPassword.UseSystemPasswordChar = true;
            this.lblApiUrl.Dock = DockStyle.Fill; this.lblApiUrl.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblApiUrl.Location = new Point(13, 227); this.lblApiUrl.Name = "lblApiUrl"; this.lblApiUrl.Size = new Size(139, 43); this.lblApiUrl.TabIndex = 10; this.lblApiUrl.Text = "URL chính"; this.lblApiUrl.TextAlign = ContentAlignment.MiddleLeft;
            this.txtApiUrl.Dock = DockStyle.Fill; this.txtApiUrl.Location = new Point(158, 235); this.txtApiUrl.Margin = new Padding(3, 8, 3, 8); this.txtApiUrl.MaxLength = 1000; this.txtApiUrl.Name = "txtApiUrl"; this.txtApiUrl.Size = new Size(248, 23); this.txtApiUrl.TabIndex = 11;
            this.lblApiUrl1.Dock = DockStyle.Fill; this.lblApiUrl1.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblApiUrl1.Location = new Point(13, 270); this.lblApiUrl1.Name = "lblApiUrl1"; this.lblApiUrl1.Size = new Size(139, 43); this.lblApiUrl1.TabIndex = 12; this.lblApiUrl1.Text = "URL phụ 1"; this.lblApiUrl1.TextAlign = ContentAlignment.MiddleLeft;
            this.txtApiUrl1.Dock = DockStyle.Fill; this.txtApiUrl1.Location = new Point(158, 278); this.txtApiUrl1.Margin = new Padding(3, 8, 3, 8); this.txtApiUrl1.MaxLength = 1000; this.txtApiUrl1.Name = "txtApiUrl1"; this.txtApiUrl1.Size = new Size(248, 23); this.txtApiUrl1.TabIndex = 13;
            this.lblApiUrl2.Dock = DockStyle.Fill; this.lblApiUrl2.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblApiUrl2.Location = new Point(13, 313); this.lblApiUrl2.Name = "lblApiUrl2"; this.lblApiUrl2.Size = new Size(139, 43); this.lblApiUrl2.TabIndex = 14; this.lblApiUrl2.Text = "URL phụ 2"; this.lblApiUrl2.TextAlign = ContentAlignment.MiddleLeft;
            this.txtApiUrl2.Dock = DockStyle.Fill; this.txtApiUrl2.Location = new Point(158, 321); this.txtApiUrl2.Margin = new Padding(3, 8, 3, 8); this.txtApiUrl2.MaxLength = 1000; this.txtApiUrl2.Name = "txtApiUrl2"; this.txtApiUrl2.Size = new Size(248, 23); this.txtApiUrl2.TabIndex = 15;
            this.chkShowPasswords.AutoSize = true; this.chkShowPasswords.Dock = DockStyle.Fill; this.chkShowPasswords.Location = new Point(158, 359); this.chkShowPasswords.Name = "chkShowPasswords"; this.chkShowPasswords.Size = new Size(248, 45); this.chkShowPasswords.TabIndex = 16; this.chkShowPasswords.Text = "Hiện mật khẩu"; this.chkShowPasswords.CheckedChanged += new EventHandler(this.chkShowPasswords_CheckedChanged);
            this.tabInvoice.AutoScroll = true; this.tabInvoice.BackColor = Color.White; this.tabInvoice.Controls.Add(this.invoiceLayout); this.tabInvoice.Location = new Point(4, 24); this.tabInvoice.Name = "tabInvoice"; this.tabInvoice.Size = new Size(419, 482); this.tabInvoice.TabIndex = 1; this.tabInvoice.Text = "Thông tin hóa đơn";
            this.invoiceLayout.ColumnCount = 2; this.invoiceLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 155F)); this.invoiceLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F)); this.invoiceLayout.Controls.Add(this.lblTaxCode, 0, 0); this.invoiceLayout.Controls.Add(this.txtTaxCode, 1, 0); this.invoiceLayout.Controls.Add(this.lblPattern, 0, 1); this.invoiceLayout.Controls.Add(this.txtPattern, 1, 1); this.invoiceLayout.Controls.Add(this.lblSerial, 0, 2); this.invoiceLayout.Controls.Add(this.txtSerial, 1, 2); this.invoiceLayout.Controls.Add(this.lblVatRate, 0, 3); this.invoiceLayout.Controls.Add(this.nudVatRate, 1, 3); this.invoiceLayout.Controls.Add(this.chkUseIKey, 1, 4);
            this.invoiceLayout.Dock = DockStyle.Top; this.invoiceLayout.Location = new Point(0, 0); this.invoiceLayout.Name = "invoiceLayout"; this.invoiceLayout.Padding = new Padding(10, 12, 10, 8); this.invoiceLayout.RowCount = 5; for (int j = 0; j < 5; j++) this.invoiceLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F)); this.invoiceLayout.Size = new Size(419, 255); this.invoiceLayout.TabIndex = 0;
            this.lblTaxCode.Dock = DockStyle.Fill; this.lblTaxCode.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblTaxCode.Location = new Point(13, 12); this.lblTaxCode.Name = "lblTaxCode"; this.lblTaxCode.Size = new Size(149, 46); this.lblTaxCode.TabIndex = 0; this.lblTaxCode.Text = "Mã số thuế đơn vị"; this.lblTaxCode.TextAlign = ContentAlignment.MiddleLeft;
            this.txtTaxCode.Dock = DockStyle.Fill; this.txtTaxCode.Location = new Point(168, 20); this.txtTaxCode.Margin = new Padding(3, 8, 3, 8); this.txtTaxCode.MaxLength = 50; this.txtTaxCode.Name = "txtTaxCode"; this.txtTaxCode.Size = new Size(238, 23); this.txtTaxCode.TabIndex = 1;
            this.lblPattern.Dock = DockStyle.Fill; this.lblPattern.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblPattern.Location = new Point(13, 58); this.lblPattern.Name = "lblPattern"; this.lblPattern.Size = new Size(149, 46); this.lblPattern.TabIndex = 2; this.lblPattern.Text = "Mẫu số"; this.lblPattern.TextAlign = ContentAlignment.MiddleLeft;
            this.txtPattern.Dock = DockStyle.Fill; this.txtPattern.Location = new Point(168, 66); this.txtPattern.Margin = new Padding(3, 8, 3, 8); this.txtPattern.MaxLength = 10; this.txtPattern.Name = "txtPattern"; this.txtPattern.Size = new Size(238, 23); this.txtPattern.TabIndex = 3;
            this.lblSerial.Dock = DockStyle.Fill; this.lblSerial.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblSerial.Location = new Point(13, 104); this.lblSerial.Name = "lblSerial"; this.lblSerial.Size = new Size(149, 46); this.lblSerial.TabIndex = 4; this.lblSerial.Text = "Ký hiệu"; this.lblSerial.TextAlign = ContentAlignment.MiddleLeft;
            this.txtSerial.Dock = DockStyle.Fill; this.txtSerial.Location = new Point(168, 112); this.txtSerial.Margin = new Padding(3, 8, 3, 8); this.txtSerial.MaxLength = 10; this.txtSerial.Name = "txtSerial"; this.txtSerial.Size = new Size(238, 23); this.txtSerial.TabIndex = 5;
            this.lblVatRate.Dock = DockStyle.Fill; this.lblVatRate.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold); this.lblVatRate.Location = new Point(13, 150); this.lblVatRate.Name = "lblVatRate"; this.lblVatRate.Size = new Size(149, 46); this.lblVatRate.TabIndex = 6; this.lblVatRate.Text = "Thuế suất (%)"; this.lblVatRate.TextAlign = ContentAlignment.MiddleLeft;
            this.nudVatRate.Dock = DockStyle.Fill; this.nudVatRate.Location = new Point(168, 158); this.nudVatRate.Margin = new Padding(3, 8, 3, 8); this.nudVatRate.Name = "nudVatRate"; this.nudVatRate.Size = new Size(238, 23); this.nudVatRate.TabIndex = 7; this.nudVatRate.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.chkUseIKey.AutoSize = true; this.chkUseIKey.Dock = DockStyle.Fill; this.chkUseIKey.Location = new Point(168, 199); this.chkUseIKey.Name = "chkUseIKey"; this.chkUseIKey.Size = new Size(238, 45); this.chkUseIKey.TabIndex = 8; this.chkUseIKey.Text = "Sử dụng IKey";
            this.lblHint.Dock = DockStyle.Fill; this.lblHint.ForeColor = Color.FromArgb(78, 96, 116); this.lblHint.Location = new Point(15, 572); this.lblHint.Name = "lblHint"; this.lblHint.Padding = new Padding(4, 6, 4, 4); this.lblHint.Size = new Size(427, 54); this.lblHint.TabIndex = 2; this.lblHint.Text = "Location xác định cấu hình áp dụng cho từng điểm. Mật khẩu được che trên màn hình danh sách.";
            this.actionLayout.BackColor = Color.FromArgb(226, 238, 249); this.actionLayout.Controls.Add(this.btnDelete); this.actionLayout.Controls.Add(this.btnUpdate); this.actionLayout.Controls.Add(this.btnAdd); this.actionLayout.Controls.Add(this.btnNew); this.actionLayout.Dock = DockStyle.Fill; this.actionLayout.FlowDirection = FlowDirection.RightToLeft; this.actionLayout.Location = new Point(15, 629); this.actionLayout.Name = "actionLayout"; this.actionLayout.Padding = new Padding(5, 8, 5, 6); this.actionLayout.Size = new Size(427, 52); this.actionLayout.TabIndex = 3; this.actionLayout.WrapContents = false;
            this.btnDelete.BackColor = Color.FromArgb(205, 51, 67); this.btnDelete.FlatAppearance.BorderSize = 0; this.btnDelete.FlatStyle = FlatStyle.Flat; this.btnDelete.ForeColor = Color.White; this.btnDelete.Location = new Point(325, 8); this.btnDelete.Margin = new Padding(5, 0, 0, 0); this.btnDelete.Name = "btnDelete"; this.btnDelete.Size = new Size(92, 38); this.btnDelete.TabIndex = 0; this.btnDelete.Text = "Xóa"; this.btnDelete.UseVisualStyleBackColor = false; this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnUpdate.BackColor = Color.FromArgb(20, 169, 165); this.btnUpdate.FlatAppearance.BorderSize = 0; this.btnUpdate.FlatStyle = FlatStyle.Flat; this.btnUpdate.ForeColor = Color.White; this.btnUpdate.Location = new Point(228, 8); this.btnUpdate.Margin = new Padding(5, 0, 0, 0); this.btnUpdate.Name = "btnUpdate"; this.btnUpdate.Size = new Size(92, 38); this.btnUpdate.TabIndex = 1; this.btnUpdate.Text = "Cập nhật"; this.btnUpdate.UseVisualStyleBackColor = false; this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnAdd.BackColor = Color.FromArgb(31, 91, 153); this.btnAdd.FlatAppearance.BorderSize = 0; this.btnAdd.FlatStyle = FlatStyle.Flat; this.btnAdd.ForeColor = Color.White; this.btnAdd.Location = new Point(131, 8); this.btnAdd.Margin = new Padding(5, 0, 0, 0); this.btnAdd.Name = "btnAdd"; this.btnAdd.Size = new Size(92, 38); this.btnAdd.TabIndex = 2; this.btnAdd.Text = "Thêm"; this.btnAdd.UseVisualStyleBackColor = false; this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnNew.BackColor = Color.FromArgb(19, 55, 91); this.btnNew.FlatAppearance.BorderSize = 0; this.btnNew.FlatStyle = FlatStyle.Flat; this.btnNew.ForeColor = Color.White; this.btnNew.Location = new Point(34, 8); this.btnNew.Margin = new Padding(5, 0, 0, 0); this.btnNew.Name = "btnNew"; this.btnNew.Size = new Size(92, 38); this.btnNew.TabIndex = 3; this.btnNew.Text = "Mới"; this.btnNew.UseVisualStyleBackColor = false; this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.AutoScaleDimensions = new SizeF(96F, 96F); this.AutoScaleMode = AutoScaleMode.Dpi; this.BackColor = Color.FromArgb(232, 241, 249); this.ClientSize = new Size(1280, 720); this.Controls.Add(this.mainLayout); this.Font = new Font("Segoe UI", 9F); this.MinimumSize = new Size(980, 600); this.Name = "InvoiceConfigurationForm"; this.Text = "Cấu hình hóa đơn"; this.Load += new EventHandler(this.InvoiceConfigurationForm_Load);
            this.mainLayout.ResumeLayout(false); this.listLayout.ResumeLayout(false); this.searchLayout.ResumeLayout(false); this.searchLayout.PerformLayout(); ((System.ComponentModel.ISupportInitialize)(this.gridConfigurations)).EndInit(); this.pnlEditor.ResumeLayout(false); this.editorLayout.ResumeLayout(false); this.tabEditor.ResumeLayout(false); this.tabApi.ResumeLayout(false); this.apiLayout.ResumeLayout(false); this.apiLayout.PerformLayout(); this.tabInvoice.ResumeLayout(false); this.invoiceLayout.ResumeLayout(false); this.invoiceLayout.PerformLayout(); ((System.ComponentModel.ISupportInitialize)(this.nudVatRate)).EndInit(); this.actionLayout.ResumeLayout(false); this.ResumeLayout(false);
        }
    }
}
