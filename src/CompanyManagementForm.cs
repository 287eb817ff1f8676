/*
 * Lets staff browse, filter and maintain the company directory in a grid with a side editor.
 * Loading pulls every company into a DataTable, and ApplyFilter narrows a DataView over that table
 * for the grid. Choosing a grid row copies its fields into the editor and sets selectedCompanyId,
 * which Update and Delete then act on. Each successful add, update or delete is logged, the table
 * is reloaded and the saved name is selected again. The loadingSelection flag must be raised
 * around any rebinding or clearing done in code, so the selection events those raise don't
 * overwrite the editor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace LorveLio {
 public class CompanyManagementForm : Form {
  /// <summary>
  /// selectedCompanyId is 0 in create mode and holds the chosen row's companyid otherwise. While
  /// loadingSelection is true, gridCompanies_SelectionChanged ignores every event.
  /// </summary>
  private DataTable companies; private int selectedCompanyId; private bool loadingSelection;
  private Panel pnlHeader; private Label lblTitle, lblSubtitle; private TableLayoutPanel mainLayout; private Panel pnlList;
  private TableLayoutPanel listLayout; private Panel pnlToolbar; private Label lblSearch, lblVisibleCount, lblCount;
  private TextBox txtSearch; private Button btnReload; private DataGridView gridCompanies;
  private DataGridViewTextBoxColumn colCompanyId, colCompanyName, colTaxCode, colEmail, colAddress;
  private Panel pnlEditor; private TableLayoutPanel editorLayout; private Label lblEditorTitle, lblCompanyName, lblTaxCode, lblEmail, lblAddress, lblHint;
  private TextBox txtCompanyName, txtTaxCode, txtEmail, txtAddress; private TableLayoutPanel pnlActions; private Button btnNew, btnAdd, btnUpdate, btnDelete;
  private System.ComponentModel.IContainer components = null;

  public CompanyManagementForm() { InitializeComponent(); ModernTheme.Apply(this); }

  private void CompanyManagementForm_Load(object sender, EventArgs e) {
   ReloadCompanies();
   StartCreateMode();
  }

  /// <summary>
  /// Refetches the whole table, rebinds through ApplyFilter, then selects by name. Selection must
  /// come after binding because SelectCompany searches the grid's bound rows. A null table shows a
  /// total of 0.
  /// </summary>
  private void ReloadCompanies(string companyToSelect = null) {
   companies = CompanyDirectoryProcess.GetCompanies();
   ApplyFilter();
   lblCount.Text = "Tổng số: " + (companies == null ? 0 : companies.Rows.Count).ToString();
   if (!string.IsNullOrWhiteSpace(companyToSelect)) SelectCompany(companyToSelect);
  }

  private void ApplyFilter() {
   if (companies == null) { GridViewPerformance.Bind(gridCompanies, new DataTable()); return; }
   DataView view = new DataView(companies);
   string q = txtSearch.Text.Trim();
   if (q.Length > 0) {
    // Escapes for DataView RowFilter syntax: single quotes are doubled and wildcard characters are
    // wrapped in brackets so they match literally. For example, O'Neil% becomes O''Neil[%] and [
    // becomes [[].
    string escaped = q.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
    view.RowFilter = "company LIKE '%" + escaped + "%' OR address LIKE '%" + escaped + "%' OR taxcode LIKE '%" + escaped + "%' OR email LIKE '%" + escaped + "%'";
   }
   // Binding and clearing raise SelectionChanged. The flag stops those events from loading a row
   // into the editor, and finally resets it even if binding throws.
   loadingSelection = true;
   try { GridViewPerformance.Bind(gridCompanies, view); gridCompanies.ClearSelection(); } finally { loadingSelection = false; }
   lblVisibleCount.Text = "Đang hiển thị: " + view.Count.ToString();
  }

  private void txtSearch_TextChanged(object sender, EventArgs e) { ApplyFilter(); }

  private void btnReload_Click(object sender, EventArgs e) {
   txtSearch.Clear();
   ReloadCompanies();
   StartCreateMode();
  }

  private void gridCompanies_SelectionChanged(object sender, EventArgs e) {
   if (loadingSelection || gridCompanies.CurrentRow == null) return;
   DataRowView row = gridCompanies.CurrentRow.DataBoundItem as DataRowView;
   if (row == null) return;
   // A row whose companyid doesn't parse as an int is ignored, and the editor keeps its current
   // contents.
   int companyId; if (!int.TryParse(Convert.ToString(row.Row["companyid"]), out companyId)) return;
   selectedCompanyId = companyId;
   txtCompanyName.Text = Convert.ToString(row.Row["company"]);
   txtAddress.Text = Convert.ToString(row.Row["address"]);
   txtTaxCode.Text = Convert.ToString(row.Row["taxcode"]);
   txtEmail.Text = Convert.ToString(row.Row["email"]);
   lblEditorTitle.Text = "Chỉnh sửa công ty";
   btnUpdate.Enabled = true; btnDelete.Enabled = true;
  }

  private void btnNew_Click(object sender, EventArgs e) { StartCreateMode(); }

  private void StartCreateMode() {
   // ClearSelection below would fire SelectionChanged, and the guard keeps that event from
   // refilling the emptied editor.
   loadingSelection = true;
   try {
    selectedCompanyId = 0; gridCompanies.ClearSelection(); txtCompanyName.Clear(); txtAddress.Clear(); txtTaxCode.Clear(); txtEmail.Clear();
    lblEditorTitle.Text = "Thêm công ty mới"; btnUpdate.Enabled = false; btnDelete.Enabled = false; txtCompanyName.Focus();
   } finally { loadingSelection = false; }
  }

  private void btnAdd_Click(object sender, EventArgs e) {
   string companyName = txtCompanyName.Text.Trim();
   // A false result is treated as failure: the click ends without logging or reloading, and the
   // editor keeps what was typed.
   if (!CompanyDirectoryProcess.AddCompany(companyName, txtAddress.Text, txtTaxCode.Text, txtEmail.Text)) { ShowSaveError(); return; }
   UserActivityLogger.WriteImmediate("Thêm công ty", "Quản lý công ty", "Đã thêm công ty: " + companyName);
   ReloadCompanies(companyName);
   MessageBox.Show(this, "Đã thêm công ty vào danh mục.", "Quản lý công ty", MessageBoxButtons.OK, MessageBoxIcon.Information);
  }

  private void btnUpdate_Click(object sender, EventArgs e) {
   string companyName = txtCompanyName.Text.Trim();
   // A negative count is treated as failure and zero skips confirmation. Any positive count asks
   // first, with No as the default button, so pressing Enter cancels.
   int linkedCount = CompanyDirectoryProcess.CountLinkedMonthlyTickets(selectedCompanyId);
   if (linkedCount < 0) { ShowSaveError(); return; }
   if (linkedCount > 0) {
    DialogResult confirm = MessageBox.Show(this, "Thay đổi này sẽ đồng bộ tên công ty, CMND/MST, địa chỉ và email cho " + linkedCount.ToString() + " vé tháng có trạng thái 0, 1 hoặc 3.\r\n\r\nBạn có muốn tiếp tục?",
     "Xác nhận đồng bộ vé tháng", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
    if (confirm != DialogResult.Yes) return;
   }
   int updated;
   if (!CompanyDirectoryProcess.UpdateCompanyAndMonthlyTickets(selectedCompanyId, companyName, txtAddress.Text, txtTaxCode.Text, txtEmail.Text, out updated)) { ShowSaveError(); return; }
   UserActivityLogger.WriteImmediate("Cập nhật công ty", "Quản lý công ty", "Đã cập nhật công ty: " + companyName + "; đồng bộ " + updated.ToString() + " vé tháng trạng thái 0, 1, 3.");
   // Selecting the new name again loads the edited row back into the editor.
   ReloadCompanies(companyName);
   MessageBox.Show(this, "Đã cập nhật thông tin công ty và đồng bộ " + updated.ToString() + " vé tháng.", "Quản lý công ty", MessageBoxButtons.OK, MessageBoxIcon.Information);
  }

  private void btnDelete_Click(object sender, EventArgs e) {
   // An id of 0 means create mode, so nothing is deleted.
   if (selectedCompanyId <= 0) return; string companyName = txtCompanyName.Text.Trim();
   DialogResult result = MessageBox.Show(this, "Xóa công ty “" + companyName + "” khỏi danh mục?\r\nCác vé tháng đã tạo trước đây vẫn được giữ nguyên.", "Xác nhận xóa", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
   if (result != DialogResult.Yes) return;
   if (!CompanyDirectoryProcess.DeleteCompany(selectedCompanyId)) { ShowSaveError(); return; }
   UserActivityLogger.WriteImmediate("Xóa công ty", "Quản lý công ty", "Đã xóa công ty khỏi danh mục: " + companyName);
   // After a delete nothing is selected again, and the editor returns to create mode.
   ReloadCompanies(); StartCreateMode();
  }

  private void SelectCompany(string companyName) {
   // Uses "company" when colCompanyName is null. Matching ignores case under the current culture
   // and stops at the first match. Setting CurrentCell raises SelectionChanged, which fills the
   // editor.
   string columnName = colCompanyName != null ? colCompanyName.Name : "company";
   if (!gridCompanies.Columns.Contains(columnName)) return;
   foreach (DataGridViewRow row in gridCompanies.Rows) {
    if (!string.Equals(Convert.ToString(row.Cells[columnName].Value), companyName, StringComparison.CurrentCultureIgnoreCase)) continue;
    row.Selected = true; gridCompanies.CurrentCell = row.Cells[columnName]; break;
   }
  }

  /// <summary>
  /// Shows LastError when it isn't blank, otherwise a generic cannot-save message.
  /// </summary>
  private void ShowSaveError() { MessageBox.Show(this, string.IsNullOrWhiteSpace(CompanyDirectoryProcess.LastError) ? "Không thể lưu thông tin công ty." : CompanyDirectoryProcess.LastError, "Quản lý công ty", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
  protected override void Dispose(bool disposing) { if (disposing && components != null) components.Dispose(); base.Dispose(disposing); }

  /// <summary>
  /// Builds a header and a 68/32 split between the list and the editor. The loop gives editor rows
  /// 0–7 heights of 46, 28, 42, 28, 42, 28, 42, 28: 46 for the title, 28 for each label and 42 for
  /// each box. Three more rows follow: 112 for the address, a fill row for the hint and 100 for the
  /// buttons. Update and Delete start disabled until a row is selected.
  /// </summary>
  private void InitializeComponent() {
   this.pnlHeader = new Panel(); this.lblSubtitle = new Label(); this.lblTitle = new Label(); this.mainLayout = new TableLayoutPanel(); this.pnlList = new Panel();
   this.listLayout = new TableLayoutPanel(); this.pnlToolbar = new Panel(); this.lblCount = new Label(); this.lblVisibleCount = new Label(); this.btnReload = new Button();
   this.txtSearch = new TextBox(); this.lblSearch = new Label(); this.gridCompanies = new DataGridView(); this.pnlEditor = new Panel(); this.editorLayout = new TableLayoutPanel();
   this.lblEditorTitle = new Label(); this.lblCompanyName = new Label(); this.txtCompanyName = new TextBox(); this.lblTaxCode = new Label(); this.txtTaxCode = new TextBox();
   this.lblEmail = new Label(); this.txtEmail = new TextBox(); this.lblAddress = new Label(); this.txtAddress = new TextBox(); this.lblHint = new Label(); this.pnlActions = new TableLayoutPanel();
   this.btnNew = new Button(); this.btnAdd = new Button(); this.btnUpdate = new Button(); this.btnDelete = new Button();
   this.pnlHeader.SuspendLayout(); this.mainLayout.SuspendLayout(); this.pnlList.SuspendLayout(); this.listLayout.SuspendLayout(); this.pnlToolbar.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.gridCompanies)).BeginInit(); this.pnlEditor.SuspendLayout(); this.editorLayout.SuspendLayout(); this.pnlActions.SuspendLayout(); this.SuspendLayout();

   // Header
   this.pnlHeader.BackColor = Color.FromArgb(31, 91, 158); this.pnlHeader.Controls.Add(this.lblSubtitle); this.pnlHeader.Controls.Add(this.lblTitle); this.pnlHeader.Dock = DockStyle.Top; this.pnlHeader.Location = new Point(0, 0); this.pnlHeader.Name = "pnlHeader"; this.pnlHeader.Size = new Size(1280, 82); this.pnlHeader.TabIndex = 0;
   this.lblSubtitle.AutoSize = true; this.lblSubtitle.ForeColor = Color.White; this.lblSubtitle.Location = new Point(27, 51); this.lblSubtitle.Name = "lblSubtitle"; this.lblSubtitle.Size = new Size(401, 17); this.lblSubtitle.TabIndex = 1; this.lblSubtitle.Text = "Lưu thông tin dùng chung để nhập nhanh vé tháng và xuất hóa đơn";
   this.lblTitle.AutoSize = true; this.lblTitle.Font = new Font("Segoe UI Semibold", 18F, FontStyle.Bold); this.lblTitle.ForeColor = Color.White; this.lblTitle.Location = new Point(24, 12); this.lblTitle.Name = "lblTitle"; this.lblTitle.Size = new Size(186, 32); this.lblTitle.TabIndex = 0; this.lblTitle.Text = "Quản lý công ty";

   // Main layout
   this.mainLayout.BackColor = Color.FromArgb(235, 243, 251); this.mainLayout.ColumnCount = 2; this.mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 68F)); this.mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32F)); this.mainLayout.Controls.Add(this.pnlList, 0, 0); this.mainLayout.Controls.Add(this.pnlEditor, 1, 0); this.mainLayout.Dock = DockStyle.Fill; this.mainLayout.Location = new Point(0, 82); this.mainLayout.Name = "mainLayout"; this.mainLayout.Padding = new Padding(14); this.mainLayout.RowCount = 1; this.mainLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F)); this.mainLayout.Size = new Size(1280, 638); this.mainLayout.TabIndex = 1;

   // List panel
   this.pnlList.BackColor = Color.White; this.pnlList.Controls.Add(this.listLayout); this.pnlList.Dock = DockStyle.Fill; this.pnlList.Location = new Point(14, 14); this.pnlList.Margin = new Padding(0, 0, 10, 0); this.pnlList.Name = "pnlList"; this.pnlList.Padding = new Padding(12); this.pnlList.Size = new Size(841, 610); this.pnlList.TabIndex = 0;
   this.listLayout.ColumnCount = 1; this.listLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F)); this.listLayout.Controls.Add(this.pnlToolbar, 0, 0); this.listLayout.Controls.Add(this.gridCompanies, 0, 1); this.listLayout.Dock = DockStyle.Fill; this.listLayout.Location = new Point(12, 12); this.listLayout.Name = "listLayout"; this.listLayout.RowCount = 2; this.listLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F)); this.listLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F)); this.listLayout.Size = new Size(817, 586); this.listLayout.TabIndex = 0;
   this.pnlToolbar.Controls.Add(this.lblCount); this.pnlToolbar.Controls.Add(this.lblVisibleCount); this.pnlToolbar.Controls.Add(this.btnReload); this.pnlToolbar.Controls.Add(this.txtSearch); this.pnlToolbar.Controls.Add(this.lblSearch); this.pnlToolbar.Dock = DockStyle.Fill; this.pnlToolbar.Location = new Point(0, 0); this.pnlToolbar.Margin = new Padding(0); this.pnlToolbar.Name = "pnlToolbar"; this.pnlToolbar.Size = new Size(817, 58); this.pnlToolbar.TabIndex = 0;
   this.lblSearch.AutoSize = true; this.lblSearch.Location = new Point(8, 4); this.lblSearch.Name = "lblSearch"; this.lblSearch.Size = new Size(154, 17); this.lblSearch.TabIndex = 0; this.lblSearch.Text = "Tìm công ty, MST, địa chỉ";
   this.txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; this.txtSearch.Location = new Point(7, 25); this.txtSearch.Name = "txtSearch"; this.txtSearch.Size = new Size(481, 25); this.txtSearch.TabIndex = 1; this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
   this.btnReload.Anchor = AnchorStyles.Top | AnchorStyles.Right; this.btnReload.BackColor = Color.FromArgb(31, 91, 158); this.btnReload.FlatAppearance.BorderSize = 0; this.btnReload.FlatStyle = FlatStyle.Flat; this.btnReload.ForeColor = Color.White; this.btnReload.Location = new Point(491, 21); this.btnReload.Name = "btnReload"; this.btnReload.Size = new Size(98, 34); this.btnReload.TabIndex = 2; this.btnReload.Text = "Tải lại"; this.btnReload.UseVisualStyleBackColor = false; this.btnReload.Click += new EventHandler(this.btnReload_Click);
   this.lblVisibleCount.Anchor = AnchorStyles.Top | AnchorStyles.Right; this.lblVisibleCount.Location = new Point(593, 8); this.lblVisibleCount.Name = "lblVisibleCount"; this.lblVisibleCount.Size = new Size(220, 20); this.lblVisibleCount.TabIndex = 3; this.lblVisibleCount.Text = "Đang hiển thị: 0"; this.lblVisibleCount.TextAlign = ContentAlignment.MiddleRight;
   this.lblCount.Anchor = AnchorStyles.Top | AnchorStyles.Right; this.lblCount.Location = new Point(593, 31); this.lblCount.Name = "lblCount"; this.lblCount.Size = new Size(220, 20); this.lblCount.TabIndex = 4; this.lblCount.Text = "Tổng số: 0"; this.lblCount.TextAlign = ContentAlignment.MiddleRight;

   this.gridCompanies.AllowUserToAddRows = false; this.gridCompanies.AllowUserToDeleteRows = false; this.gridCompanies.AllowUserToResizeRows = false; this.gridCompanies.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; this.gridCompanies.BackgroundColor = Color.White; this.gridCompanies.BorderStyle = BorderStyle.None; this.gridCompanies.ColumnHeadersHeight = 38; this.gridCompanies.Dock = DockStyle.Fill; this.gridCompanies.Location = new Point(0, 58); this.gridCompanies.Margin = new Padding(0); this.gridCompanies.MultiSelect = false; this.gridCompanies.Name = "gridCompanies"; this.gridCompanies.ReadOnly = true; this.gridCompanies.RowHeadersVisible = false; this.gridCompanies.RowTemplate.Height = 30; this.gridCompanies.SelectionMode = DataGridViewSelectionMode.FullRowSelect; this.gridCompanies.Size = new Size(817, 528); this.gridCompanies.TabIndex = 1; this.gridCompanies.SelectionChanged += new EventHandler(this.gridCompanies_SelectionChanged);

   // Editor panel
   this.pnlEditor.BackColor = Color.White; this.pnlEditor.Controls.Add(this.editorLayout); this.pnlEditor.Dock = DockStyle.Fill; this.pnlEditor.Location = new Point(865, 14); this.pnlEditor.Margin = new Padding(0); this.pnlEditor.Name = "pnlEditor"; this.pnlEditor.Padding = new Padding(18); this.pnlEditor.Size = new Size(401, 610); this.pnlEditor.TabIndex = 1;
   this.editorLayout.ColumnCount = 1; this.editorLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F)); this.editorLayout.Controls.Add(this.lblEditorTitle, 0, 0); this.editorLayout.Controls.Add(this.lblCompanyName, 0, 1); this.editorLayout.Controls.Add(this.txtCompanyName, 0, 2); this.editorLayout.Controls.Add(this.lblTaxCode, 0, 3); this.editorLayout.Controls.Add(this.txtTaxCode, 0, 4); this.editorLayout.Controls.Add(this.lblEmail, 0, 5); this.editorLayout.Controls.Add(this.txtEmail, 0, 6); this.editorLayout.Controls.Add(this.lblAddress, 0, 7); this.editorLayout.Controls.Add(this.txtAddress, 0, 8); this.editorLayout.Controls.Add(this.lblHint, 0, 9); this.editorLayout.Controls.Add(this.pnlActions, 0, 10); this.editorLayout.Dock = DockStyle.Fill; this.editorLayout.Location = new Point(18, 18); this.editorLayout.Name = "editorLayout"; this.editorLayout.RowCount = 11;
   for (int i = 0; i < 8; i++) this.editorLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, i == 0 ? 46F : i % 2 == 0 ? 42F : 28F));
   this.editorLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 112F)); this.editorLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F)); this.editorLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F)); this.editorLayout.Size = new Size(365, 574); this.editorLayout.TabIndex = 0;

   this.lblEditorTitle.AutoSize = true; this.lblEditorTitle.Font = new Font("Segoe UI Semibold", 15F, FontStyle.Bold); this.lblEditorTitle.ForeColor = Color.FromArgb(17, 48, 83); this.lblEditorTitle.Location = new Point(3, 0); this.lblEditorTitle.Name = "lblEditorTitle"; this.lblEditorTitle.Size = new Size(179, 28); this.lblEditorTitle.TabIndex = 0; this.lblEditorTitle.Text = "Thêm công ty mới";
   this.lblCompanyName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left; this.lblCompanyName.AutoSize = true; this.lblCompanyName.Location = new Point(3, 57); this.lblCompanyName.Name = "lblCompanyName"; this.lblCompanyName.Size = new Size(92, 17); this.lblCompanyName.TabIndex = 1; this.lblCompanyName.Text = "Tên công ty (*)";
   this.txtCompanyName.Dock = DockStyle.Top; this.txtCompanyName.Location = new Point(3, 77); this.txtCompanyName.MaxLength = 250; this.txtCompanyName.Name = "txtCompanyName"; this.txtCompanyName.Size = new Size(359, 25); this.txtCompanyName.TabIndex = 2;
   this.lblTaxCode.Anchor = AnchorStyles.Bottom | AnchorStyles.Left; this.lblTaxCode.AutoSize = true; this.lblTaxCode.Location = new Point(3, 127); this.lblTaxCode.Name = "lblTaxCode"; this.lblTaxCode.Size = new Size(74, 17); this.lblTaxCode.TabIndex = 3; this.lblTaxCode.Text = "Mã số thuế";
   this.txtTaxCode.Dock = DockStyle.Top; this.txtTaxCode.Location = new Point(3, 147); this.txtTaxCode.MaxLength = 50; this.txtTaxCode.Name = "txtTaxCode"; this.txtTaxCode.Size = new Size(359, 25); this.txtTaxCode.TabIndex = 4;
   this.lblEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left; this.lblEmail.AutoSize = true; this.lblEmail.Location = new Point(3, 197); this.lblEmail.Name = "lblEmail"; this.lblEmail.Size = new Size(39, 17); this.lblEmail.TabIndex = 5; this.lblEmail.Text = "Email";
   this.txtEmail.Dock = DockStyle.Top; this.txtEmail.Location = new Point(3, 217); this.txtEmail.MaxLength = 250; this.txtEmail.Name = "txtEmail"; this.txtEmail.Size = new Size(359, 25); this.txtEmail.TabIndex = 6;
   this.lblAddress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left; this.lblAddress.AutoSize = true; this.lblAddress.Location = new Point(3, 267); this.lblAddress.Name = "lblAddress"; this.lblAddress.Size = new Size(47, 17); this.lblAddress.TabIndex = 7; this.lblAddress.Text = "Địa chỉ";
   this.txtAddress.Dock = DockStyle.Fill; this.txtAddress.Location = new Point(3, 287); this.txtAddress.MaxLength = 500; this.txtAddress.Multiline = true; this.txtAddress.Name = "txtAddress"; this.txtAddress.ScrollBars = ScrollBars.Vertical; this.txtAddress.Size = new Size(359, 106); this.txtAddress.TabIndex = 8;
   this.lblHint.AutoSize = true; this.lblHint.ForeColor = Color.FromArgb(78, 94, 112); this.lblHint.Location = new Point(3, 408); this.lblHint.Margin = new Padding(3, 12, 3, 3); this.lblHint.Name = "lblHint"; this.lblHint.Size = new Size(335, 34); this.lblHint.TabIndex = 9; this.lblHint.Text = "Email, mã số thuế và địa chỉ sẽ tự điền khi chọn công ty trong màn hình hóa đơn.";

   this.pnlActions.BackColor = Color.FromArgb(221, 235, 248); this.pnlActions.ColumnCount = 4; for (int i = 0; i < 4; i++) this.pnlActions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
   this.pnlActions.Controls.Add(this.btnNew, 0, 0); this.pnlActions.Controls.Add(this.btnAdd, 1, 0); this.pnlActions.Controls.Add(this.btnUpdate, 2, 0); this.pnlActions.Controls.Add(this.btnDelete, 3, 0); this.pnlActions.Dock = DockStyle.Fill; this.pnlActions.Location = new Point(0, 474); this.pnlActions.Margin = new Padding(0); this.pnlActions.Name = "pnlActions"; this.pnlActions.Padding = new Padding(8, 24, 8, 8); this.pnlActions.RowCount = 1; this.pnlActions.RowStyles.Add(new RowStyle(SizeType.Percent, 100F)); this.pnlActions.Size = new Size(365, 100); this.pnlActions.TabIndex = 10;
   this.btnNew.BackColor = Color.FromArgb(17, 48, 83); this.btnNew.Dock = DockStyle.Fill; this.btnNew.FlatAppearance.BorderSize = 0; this.btnNew.FlatStyle = FlatStyle.Flat; this.btnNew.ForeColor = Color.White; this.btnNew.Location = new Point(11, 27); this.btnNew.Name = "btnNew"; this.btnNew.Size = new Size(81, 62); this.btnNew.TabIndex = 0; this.btnNew.Text = "Mới"; this.btnNew.UseVisualStyleBackColor = false; this.btnNew.Click += new EventHandler(this.btnNew_Click);
   this.btnAdd.BackColor = Color.FromArgb(31, 91, 158); this.btnAdd.Dock = DockStyle.Fill; this.btnAdd.FlatAppearance.BorderSize = 0; this.btnAdd.FlatStyle = FlatStyle.Flat; this.btnAdd.ForeColor = Color.White; this.btnAdd.Location = new Point(98, 27); this.btnAdd.Name = "btnAdd"; this.btnAdd.Size = new Size(81, 62); this.btnAdd.TabIndex = 1; this.btnAdd.Text = "Thêm"; this.btnAdd.UseVisualStyleBackColor = false; this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
   this.btnUpdate.BackColor = Color.FromArgb(15, 166, 166); this.btnUpdate.Dock = DockStyle.Fill; this.btnUpdate.Enabled = false; this.btnUpdate.FlatAppearance.BorderSize = 0; this.btnUpdate.FlatStyle = FlatStyle.Flat; this.btnUpdate.ForeColor = Color.White; this.btnUpdate.Location = new Point(185, 27); this.btnUpdate.Name = "btnUpdate"; this.btnUpdate.Size = new Size(81, 62); this.btnUpdate.TabIndex = 2; this.btnUpdate.Text = "Cập nhật"; this.btnUpdate.UseVisualStyleBackColor = false; this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
   this.btnDelete.BackColor = Color.FromArgb(204, 51, 68); this.btnDelete.Dock = DockStyle.Fill; this.btnDelete.Enabled = false; this.btnDelete.FlatAppearance.BorderSize = 0; this.btnDelete.FlatStyle = FlatStyle.Flat; this.btnDelete.ForeColor = Color.White; this.btnDelete.Location = new Point(272, 27); this.btnDelete.Name = "btnDelete"; this.btnDelete.Size = new Size(82, 62); this.btnDelete.TabIndex = 3; this.btnDelete.Text = "Xóa"; this.btnDelete.UseVisualStyleBackColor = false; this.btnDelete.Click += new EventHandler(this.btnDelete_Click);

   this.AutoScaleDimensions = new SizeF(96F, 96F); this.AutoScaleMode = AutoScaleMode.Dpi; this.BackColor = Color.FromArgb(235, 243, 251); this.ClientSize = new Size(1280, 720); this.Controls.Add(this.mainLayout); this.Controls.Add(this.pnlHeader); this.Font = new Font("Segoe UI", 9.75F); this.MinimumSize = new Size(900, 600); this.Name = "CompanyManagementForm"; this.StartPosition = FormStartPosition.CenterParent; this.Text = "Quản lý công ty"; this.Load += new EventHandler(this.CompanyManagementForm_Load);
   this.pnlHeader.ResumeLayout(false); this.pnlHeader.PerformLayout(); this.mainLayout.ResumeLayout(false); this.pnlList.ResumeLayout(false); this.listLayout.ResumeLayout(false); this.pnlToolbar.ResumeLayout(false); this.pnlToolbar.PerformLayout(); ((System.ComponentModel.ISupportInitialize)(this.gridCompanies)).EndInit(); this.pnlEditor.ResumeLayout(false); this.editorLayout.ResumeLayout(false); this.editorLayout.PerformLayout(); this.pnlActions.ResumeLayout(false); this.ResumeLayout(false);
  }
 }
}
