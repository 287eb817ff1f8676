namespace LorveLio
{
    partial class PersonnelInformationForm
    {
        private DevComponents.DotNetBar.TabControl tabControNS;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tab_ThongTinNhanSu;
        private DevComponents.DotNetBar.Controls.DataGridViewX GridViewHuman;
        private System.Windows.Forms.DataGridViewTextBoxColumn mathe;
        private System.Windows.Forms.DataGridViewTextBoxColumn hoten;
        private System.Windows.Forms.DataGridViewTextBoxColumn chucvu;
        private System.Windows.Forms.DataGridViewTextBoxColumn taikhoan;
        private System.Windows.Forms.DataGridViewTextBoxColumn matkhau;
        private System.Windows.Forms.DataGridViewTextBoxColumn gioitinh;
        private System.Windows.Forms.Panel pnlToolbar;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.ContextMenuStrip GridViewNVMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem bt_xoanhanvien;
        private DevComponents.DotNetBar.TabControl tabControl8;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel16;
        private DevComponents.DotNetBar.TabItem tab_taoNhanVien;
        private System.Windows.Forms.GroupBox g_TNV;
        private DevComponents.DotNetBar.LabelX labelX61;
        private DevComponents.DotNetBar.LabelX labelX62;
        private DevComponents.DotNetBar.LabelX labelX64;
        private DevComponents.DotNetBar.LabelX labelX65;
        private DevComponents.DotNetBar.LabelX labelX66;
        private DevComponents.DotNetBar.LabelX labelX67;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TNV_MaThe;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TNV_HoTen;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TNV_TaiKhoan;
        private DevComponents.DotNetBar.Controls.TextBoxX i_TNV_MatKhau;
        private DevComponents.DotNetBar.Controls.ComboBoxEx i_TNV_ChucVu;
        private DevComponents.DotNetBar.Controls.ComboBoxEx i_TNV_GioiTinh;
        private DevComponents.DotNetBar.ButtonX btTaoNVThem;
        private DevComponents.DotNetBar.ButtonX btTaoNVHuy;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel21;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel22;
        private DevComponents.DotNetBar.TabItem tab_ChinhSuaNhanVien;
        private System.Windows.Forms.GroupBox g_ChinhSuaNhanVien;
        private DevComponents.DotNetBar.LabelX lbHumanCode;
        private DevComponents.DotNetBar.LabelX lbHumanFullName;
        private DevComponents.DotNetBar.LabelX lbHumanUser;
        private DevComponents.DotNetBar.LabelX lbHumanPass;
        private DevComponents.DotNetBar.LabelX lbHumanFunction;
        private DevComponents.DotNetBar.LabelX lbHumanSex;
        private DevComponents.DotNetBar.Controls.TextBoxX i_CSNV_MaThe;
        private DevComponents.DotNetBar.Controls.TextBoxX i_CSNV_HoTen;
        private DevComponents.DotNetBar.Controls.TextBoxX i_CSNV_TaiKhoan;
        private DevComponents.DotNetBar.Controls.TextBoxX i_CSNV_MatKhau;
        private DevComponents.DotNetBar.Controls.ComboBoxEx i_CSNV_ChucVu;
        private DevComponents.DotNetBar.Controls.ComboBoxEx i_CSNV_GioiTinh;
        private DevComponents.DotNetBar.ButtonX btCSNVCapNhat;
        private DevComponents.DotNetBar.ButtonX btCSNVHuy;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel7;
        private DevComponents.DotNetBar.TabItem tab_DoBangChamCong;
        private DevComponents.DotNetBar.Controls.DataGridViewX gvNhanSu_ChamCong;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn63;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn64;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn65;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn66;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn67;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn68;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton raDayOne;
        private System.Windows.Forms.RadioButton raDayMany;
        private System.Windows.Forms.DateTimePicker InputDayOnly;
        private System.Windows.Forms.DateTimePicker InputDayBegin;
        private System.Windows.Forms.DateTimePicker InputDayEnd;
        private DevComponents.DotNetBar.LabelX lbDayBegin;
        private DevComponents.DotNetBar.LabelX lbDayEnd;
        private DevComponents.DotNetBar.ButtonX btDoChamcong;
        private DevComponents.DotNetBar.ButtonX btXuatExcelChamCong;
        private DevComponents.DotNetBar.Controls.DataGridViewX GridViewHumanKeeper;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControNS = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.GridViewHuman = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.mathe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hoten = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chucvu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taikhoan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.matkhau = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gioitinh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnReload = new System.Windows.Forms.Button();
            this.GridViewNVMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bt_xoanhanvien = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl8 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel16 = new DevComponents.DotNetBar.TabControlPanel();
            this.g_TNV = new System.Windows.Forms.GroupBox();
            this.labelX61 = new DevComponents.DotNetBar.LabelX();
            this.labelX62 = new DevComponents.DotNetBar.LabelX();
            this.labelX64 = new DevComponents.DotNetBar.LabelX();
            this.labelX65 = new DevComponents.DotNetBar.LabelX();
            this.labelX66 = new DevComponents.DotNetBar.LabelX();
            this.labelX67 = new DevComponents.DotNetBar.LabelX();
            this.i_TNV_MaThe = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.i_TNV_HoTen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.i_TNV_TaiKhoan = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.i_TNV_MatKhau = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.i_TNV_ChucVu = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.i_TNV_GioiTinh = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btTaoNVThem = new DevComponents.DotNetBar.ButtonX();
            this.btTaoNVHuy = new DevComponents.DotNetBar.ButtonX();
            this.tab_taoNhanVien = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel21 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabControlPanel22 = new DevComponents.DotNetBar.TabControlPanel();
            this.g_ChinhSuaNhanVien = new System.Windows.Forms.GroupBox();
            this.lbHumanCode = new DevComponents.DotNetBar.LabelX();
            this.lbHumanFullName = new DevComponents.DotNetBar.LabelX();
            this.lbHumanUser = new DevComponents.DotNetBar.LabelX();
            this.lbHumanPass = new DevComponents.DotNetBar.LabelX();
            this.lbHumanFunction = new DevComponents.DotNetBar.LabelX();
            this.lbHumanSex = new DevComponents.DotNetBar.LabelX();
            this.i_CSNV_MaThe = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.i_CSNV_HoTen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.i_CSNV_TaiKhoan = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.i_CSNV_MatKhau = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.i_CSNV_ChucVu = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.i_CSNV_GioiTinh = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btCSNVCapNhat = new DevComponents.DotNetBar.ButtonX();
            this.btCSNVHuy = new DevComponents.DotNetBar.ButtonX();
            this.tab_ChinhSuaNhanVien = new DevComponents.DotNetBar.TabItem(this.components);
            this.tab_ThongTinNhanSu = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel7 = new DevComponents.DotNetBar.TabControlPanel();
            this.gvNhanSu_ChamCong = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumn63 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn64 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn65 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn66 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn67 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn68 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.raDayOne = new System.Windows.Forms.RadioButton();
            this.raDayMany = new System.Windows.Forms.RadioButton();
            this.InputDayOnly = new System.Windows.Forms.DateTimePicker();
            this.InputDayBegin = new System.Windows.Forms.DateTimePicker();
            this.InputDayEnd = new System.Windows.Forms.DateTimePicker();
            this.lbDayBegin = new DevComponents.DotNetBar.LabelX();
            this.lbDayEnd = new DevComponents.DotNetBar.LabelX();
            this.btDoChamcong = new DevComponents.DotNetBar.ButtonX();
            this.btXuatExcelChamCong = new DevComponents.DotNetBar.ButtonX();
            this.GridViewHumanKeeper = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_DoBangChamCong = new DevComponents.DotNetBar.TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.featureHeader.SuspendLayout();
            this.tabControNS.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewHuman)).BeginInit();
            this.pnlToolbar.SuspendLayout();
            this.GridViewNVMenuStrip.SuspendLayout();
            this.tabControl8.SuspendLayout();
            this.tabControlPanel16.SuspendLayout();
            this.g_TNV.SuspendLayout();
            this.tabControlPanel21.SuspendLayout();
            this.tabControlPanel22.SuspendLayout();
            this.g_ChinhSuaNhanVien.SuspendLayout();
            this.tabControlPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvNhanSu_ChamCong)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewHumanKeeper)).BeginInit();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.tabControNS);
            this.featureHost.Location = new System.Drawing.Point(0, 64);
            this.featureHost.Size = new System.Drawing.Size(1184, 637);
            // 
            // tabControNS
            // 
            this.tabControNS.Controls.Add(this.tabControlPanel1);
            this.tabControNS.Controls.Add(this.tabControlPanel7);
            this.tabControNS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControNS.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabControNS.Name = "tabControNS";
            this.tabControNS.SelectedTab = this.tab_ThongTinNhanSu;
            this.tabControNS.Size = new System.Drawing.Size(1184, 637);
            this.tabControNS.TabIndex = 0;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.tabControl8);
            this.tabControlPanel1.Controls.Add(this.GridViewHuman);
            this.tabControlPanel1.Controls.Add(this.pnlToolbar);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tab_ThongTinNhanSu;
            // 
            // GridViewHuman
            // 
            this.GridViewHuman.AllowUserToAddRows = false;
            this.GridViewHuman.AllowUserToDeleteRows = false;
            this.GridViewHuman.AllowUserToResizeRows = false;
            this.GridViewHuman.BackgroundColor = System.Drawing.Color.White;
            this.GridViewHuman.ColumnHeadersHeight = 38;
            this.GridViewHuman.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mathe,
            this.hoten,
            this.chucvu,
            this.taikhoan,
            this.matkhau,
            this.gioitinh});
            this.GridViewHuman.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridViewHuman.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridViewHuman.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.GridViewHuman.MultiSelect = false;
            this.GridViewHuman.Name = "GridViewHuman";
            this.GridViewHuman.ReadOnly = true;
            this.GridViewHuman.RowHeadersVisible = false;
            this.GridViewHuman.RowTemplate.Height = 32;
            this.GridViewHuman.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridViewHuman.TabIndex = 0;
            this.GridViewHuman.SelectionChanged += new System.EventHandler(this.GridViewHuman_SelectionChanged);
            this.GridViewHuman.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridViewHuman_KeyDown);
            this.GridViewHuman.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridViewHuman_MouseClick);
            // 
            // mathe
            // 
            this.mathe.DataPropertyName = "id";
            this.mathe.HeaderText = "Mã thẻ";
            this.mathe.Name = "mathe";
            this.mathe.ReadOnly = true;
            this.mathe.Width = 110;
            // 
            // hoten
            // 
            this.hoten.DataPropertyName = "account";
            this.hoten.HeaderText = "Họ tên";
            this.hoten.Name = "hoten";
            this.hoten.ReadOnly = true;
            this.hoten.Width = 180;
            // 
            // chucvu
            // 
            this.chucvu.DataPropertyName = "Functional";
            this.chucvu.HeaderText = "Chức vụ";
            this.chucvu.Name = "chucvu";
            this.chucvu.ReadOnly = true;
            this.chucvu.Width = 120;
            // 
            // taikhoan
            // 
            this.taikhoan.DataPropertyName = "nameuser";
            this.taikhoan.HeaderText = "Tài khoản";
            this.taikhoan.Name = "taikhoan";
            this.taikhoan.ReadOnly = true;
            this.taikhoan.Width = 120;
            // 
            // matkhau
            // 
            this.matkhau.DataPropertyName = "pass";
            this.matkhau.HeaderText = "Mật khẩu";
            this.matkhau.Name = "matkhau";
            this.matkhau.ReadOnly = true;
            this.matkhau.Width = 110;
            // 
            // gioitinh
            // 
            this.gioitinh.DataPropertyName = "sex";
            this.gioitinh.HeaderText = "Giới tính";
            this.gioitinh.Name = "gioitinh";
            this.gioitinh.ReadOnly = true;
            this.gioitinh.Width = 80;
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.BackColor = System.Drawing.Color.White;
            this.pnlToolbar.Controls.Add(this.lblSearch);
            this.pnlToolbar.Controls.Add(this.txtSearch);
            this.pnlToolbar.Controls.Add(this.btnReload);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(756, 68);
            this.pnlToolbar.TabIndex = 2;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(16, 8);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(60, 17);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "Tìm kiếm";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(16, 31);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(280, 24);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnReload
            // 
            this.btnReload.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.btnReload.FlatAppearance.BorderSize = 0;
            this.btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReload.ForeColor = System.Drawing.Color.White;
            this.btnReload.Location = new System.Drawing.Point(310, 26);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(82, 34);
            this.btnReload.TabIndex = 2;
            this.btnReload.Text = "Tải lại";
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // GridViewNVMenuStrip
            // 
            this.GridViewNVMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bt_xoanhanvien});
            this.GridViewNVMenuStrip.Name = "GridViewNVMenuStrip";
            this.GridViewNVMenuStrip.Size = new System.Drawing.Size(150, 26);
            // 
            // bt_xoanhanvien
            // 
            this.bt_xoanhanvien.Name = "bt_xoanhanvien";
            this.bt_xoanhanvien.Size = new System.Drawing.Size(149, 22);
            this.bt_xoanhanvien.Text = "Xóa nhân viên";
            this.bt_xoanhanvien.Click += new System.EventHandler(this.bt_xoanhanvien_Click);
            // 
            // tabControl8
            // 
            this.tabControl8.Controls.Add(this.tabControlPanel16);
            this.tabControl8.Controls.Add(this.tabControlPanel21);
            this.tabControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl8.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabControl8.Name = "tabControl8";
            this.tabControl8.SelectedTab = this.tab_taoNhanVien;
            this.tabControl8.Size = new System.Drawing.Size(340, 560);
            this.tabControl8.TabIndex = 1;
            // 
            // tabControlPanel16
            // 
            this.tabControlPanel16.Controls.Add(this.g_TNV);
            this.tabControlPanel16.Controls.Add(this.btTaoNVThem);
            this.tabControlPanel16.Controls.Add(this.btTaoNVHuy);
            this.tabControlPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel16.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel16.Name = "tabControlPanel16";
            this.tabControlPanel16.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel16.TabIndex = 1;
            this.tabControlPanel16.TabItem = this.tab_taoNhanVien;
            // 
            // g_TNV
            // 
            this.g_TNV.Controls.Add(this.labelX61);
            this.g_TNV.Controls.Add(this.i_TNV_MaThe);
            this.g_TNV.Controls.Add(this.labelX62);
            this.g_TNV.Controls.Add(this.i_TNV_HoTen);
            this.g_TNV.Controls.Add(this.labelX64);
            this.g_TNV.Controls.Add(this.i_TNV_TaiKhoan);
            this.g_TNV.Controls.Add(this.labelX65);
            this.g_TNV.Controls.Add(this.i_TNV_MatKhau);
            this.g_TNV.Controls.Add(this.labelX66);
            this.g_TNV.Controls.Add(this.i_TNV_ChucVu);
            this.g_TNV.Controls.Add(this.labelX67);
            this.g_TNV.Controls.Add(this.i_TNV_GioiTinh);
            this.g_TNV.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.g_TNV.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.g_TNV.Location = new System.Drawing.Point(6, 6);
            this.g_TNV.Name = "g_TNV";
            this.g_TNV.Size = new System.Drawing.Size(300, 250);
            this.g_TNV.TabIndex = 0;
            this.g_TNV.TabStop = false;
            this.g_TNV.Text = "Thông tin nhân viên mới";
            // 
            // labelX61
            // 
            this.labelX61.Location = new System.Drawing.Point(10, 30);
            this.labelX61.Name = "labelX61";
            this.labelX61.Size = new System.Drawing.Size(86, 24);
            this.labelX61.Text = "Mã thẻ";
            // 
            // i_TNV_MaThe
            // 
            this.i_TNV_MaThe.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.i_TNV_MaThe.Location = new System.Drawing.Point(98, 28);
            this.i_TNV_MaThe.Name = "i_TNV_MaThe";
            this.i_TNV_MaThe.Size = new System.Drawing.Size(190, 25);
            this.i_TNV_MaThe.TabIndex = 1;
            // 
            // labelX62
            // 
            this.labelX62.Location = new System.Drawing.Point(10, 66);
            this.labelX62.Name = "labelX62";
            this.labelX62.Size = new System.Drawing.Size(86, 24);
            this.labelX62.Text = "Họ tên";
            // 
            // i_TNV_HoTen
            // 
            this.i_TNV_HoTen.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.i_TNV_HoTen.Location = new System.Drawing.Point(98, 64);
            this.i_TNV_HoTen.Name = "i_TNV_HoTen";
            this.i_TNV_HoTen.Size = new System.Drawing.Size(190, 25);
            this.i_TNV_HoTen.TabIndex = 2;
            // 
            // labelX64
            // 
            this.labelX64.Location = new System.Drawing.Point(10, 102);
            this.labelX64.Name = "labelX64";
            this.labelX64.Size = new System.Drawing.Size(86, 24);
            this.labelX64.Text = "Tài khoản";
            // 
            // i_TNV_TaiKhoan
            // 
            this.i_TNV_TaiKhoan.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.i_TNV_TaiKhoan.Location = new System.Drawing.Point(98, 100);
            this.i_TNV_TaiKhoan.Name = "i_TNV_TaiKhoan";
            this.i_TNV_TaiKhoan.Size = new System.Drawing.Size(190, 25);
            this.i_TNV_TaiKhoan.TabIndex = 3;
            // 
            // labelX65
            // 
            this.labelX65.Location = new System.Drawing.Point(10, 138);
            this.labelX65.Name = "labelX65";
            this.labelX65.Size = new System.Drawing.Size(86, 24);
            this.labelX65.Text = "Mật khẩu";
            // 
            // i_TNV_MatKhau
            // 
            this.i_TNV_MatKhau.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.i_TNV_MatKhau.Location = new System.Drawing.Point(98, 136);
            this.i_TNV_MatKhau.Name = "i_TNV_MatKhau";
            this.i_TNV_MatKhau.Size = new System.Drawing.Size(190, 25);
            this.i_TNV_MatKhau.TabIndex = 4;
            // 
            // labelX66
            // 
            this.labelX66.Location = new System.Drawing.Point(10, 174);
            this.labelX66.Name = "labelX66";
            this.labelX66.Size = new System.Drawing.Size(86, 24);
            this.labelX66.Text = "Chức vụ";
            // 
            // i_TNV_ChucVu
            // 
            this.i_TNV_ChucVu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.i_TNV_ChucVu.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.i_TNV_ChucVu.Location = new System.Drawing.Point(98, 172);
            this.i_TNV_ChucVu.Name = "i_TNV_ChucVu";
            this.i_TNV_ChucVu.Size = new System.Drawing.Size(190, 25);
            this.i_TNV_ChucVu.TabIndex = 5;
            // 
            // labelX67
            // 
            this.labelX67.Location = new System.Drawing.Point(10, 210);
            this.labelX67.Name = "labelX67";
            this.labelX67.Size = new System.Drawing.Size(86, 24);
            this.labelX67.Text = "Giới tính";
            // 
            // i_TNV_GioiTinh
            // 
            this.i_TNV_GioiTinh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.i_TNV_GioiTinh.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.i_TNV_GioiTinh.Items.AddRange(new object[] { "Nam", "Nữ" });
            this.i_TNV_GioiTinh.Location = new System.Drawing.Point(98, 208);
            this.i_TNV_GioiTinh.Name = "i_TNV_GioiTinh";
            this.i_TNV_GioiTinh.Size = new System.Drawing.Size(190, 25);
            this.i_TNV_GioiTinh.TabIndex = 6;
            // 
            // btTaoNVThem
            // 
            this.btTaoNVThem.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btTaoNVThem.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btTaoNVThem.Location = new System.Drawing.Point(10, 270);
            this.btTaoNVThem.Name = "btTaoNVThem";
            this.btTaoNVThem.Size = new System.Drawing.Size(115, 37);
            this.btTaoNVThem.TabIndex = 7;
            this.btTaoNVThem.Text = "THÊM";
            this.btTaoNVThem.TextColor = System.Drawing.Color.White;
            this.btTaoNVThem.Click += new System.EventHandler(this.btTaoNVThem_Click);
            // 
            // btTaoNVHuy
            // 
            this.btTaoNVHuy.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btTaoNVHuy.Location = new System.Drawing.Point(135, 270);
            this.btTaoNVHuy.Name = "btTaoNVHuy";
            this.btTaoNVHuy.Size = new System.Drawing.Size(115, 37);
            this.btTaoNVHuy.TabIndex = 8;
            this.btTaoNVHuy.Text = "HỦY";
            this.btTaoNVHuy.Click += new System.EventHandler(this.btTaoNVHuy_Click);
            // 
            // tab_taoNhanVien
            // 
            this.tab_taoNhanVien.AttachedControl = this.tabControlPanel16;
            this.tab_taoNhanVien.Name = "tab_taoNhanVien";
            this.tab_taoNhanVien.Text = "Tạo nhân viên";
            // 
            // tabControlPanel21
            // 
            this.tabControlPanel21.Controls.Add(this.tabControlPanel22);
            this.tabControlPanel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel21.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel21.Name = "tabControlPanel21";
            this.tabControlPanel21.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel21.TabIndex = 2;
            this.tabControlPanel21.TabItem = this.tab_ChinhSuaNhanVien;
            // 
            // tabControlPanel22
            // 
            this.tabControlPanel22.Controls.Add(this.g_ChinhSuaNhanVien);
            this.tabControlPanel22.Controls.Add(this.btCSNVCapNhat);
            this.tabControlPanel22.Controls.Add(this.btCSNVHuy);
            this.tabControlPanel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel22.Name = "tabControlPanel22";
            this.tabControlPanel22.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel22.TabIndex = 0;
            // 
            // g_ChinhSuaNhanVien
            // 
            this.g_ChinhSuaNhanVien.Controls.Add(this.lbHumanCode);
            this.g_ChinhSuaNhanVien.Controls.Add(this.i_CSNV_MaThe);
            this.g_ChinhSuaNhanVien.Controls.Add(this.lbHumanFullName);
            this.g_ChinhSuaNhanVien.Controls.Add(this.i_CSNV_HoTen);
            this.g_ChinhSuaNhanVien.Controls.Add(this.lbHumanUser);
            this.g_ChinhSuaNhanVien.Controls.Add(this.i_CSNV_TaiKhoan);
            this.g_ChinhSuaNhanVien.Controls.Add(this.lbHumanPass);
            this.g_ChinhSuaNhanVien.Controls.Add(this.i_CSNV_MatKhau);
            this.g_ChinhSuaNhanVien.Controls.Add(this.lbHumanFunction);
            this.g_ChinhSuaNhanVien.Controls.Add(this.i_CSNV_ChucVu);
            this.g_ChinhSuaNhanVien.Controls.Add(this.lbHumanSex);
            this.g_ChinhSuaNhanVien.Controls.Add(this.i_CSNV_GioiTinh);
            this.g_ChinhSuaNhanVien.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.g_ChinhSuaNhanVien.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.g_ChinhSuaNhanVien.Location = new System.Drawing.Point(6, 6);
            this.g_ChinhSuaNhanVien.Name = "g_ChinhSuaNhanVien";
            this.g_ChinhSuaNhanVien.Size = new System.Drawing.Size(300, 250);
            this.g_ChinhSuaNhanVien.TabIndex = 0;
            this.g_ChinhSuaNhanVien.TabStop = false;
            this.g_ChinhSuaNhanVien.Text = "Nhân viên đang chọn";
            // 
            // lbHumanCode
            // 
            this.lbHumanCode.Location = new System.Drawing.Point(10, 30);
            this.lbHumanCode.Name = "lbHumanCode";
            this.lbHumanCode.Size = new System.Drawing.Size(86, 24);
            this.lbHumanCode.Text = "Mã thẻ";
            // 
            // i_CSNV_MaThe
            // 
            this.i_CSNV_MaThe.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.i_CSNV_MaThe.Location = new System.Drawing.Point(98, 28);
            this.i_CSNV_MaThe.Name = "i_CSNV_MaThe";
            this.i_CSNV_MaThe.Size = new System.Drawing.Size(190, 25);
            this.i_CSNV_MaThe.TabIndex = 1;
            // 
            // lbHumanFullName
            // 
            this.lbHumanFullName.Location = new System.Drawing.Point(10, 66);
            this.lbHumanFullName.Name = "lbHumanFullName";
            this.lbHumanFullName.Size = new System.Drawing.Size(86, 24);
            this.lbHumanFullName.Text = "Họ tên";
            // 
            // i_CSNV_HoTen
            // 
            this.i_CSNV_HoTen.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.i_CSNV_HoTen.Location = new System.Drawing.Point(98, 64);
            this.i_CSNV_HoTen.Name = "i_CSNV_HoTen";
            this.i_CSNV_HoTen.Size = new System.Drawing.Size(190, 25);
            this.i_CSNV_HoTen.TabIndex = 2;
            // 
            // lbHumanUser
            // 
            this.lbHumanUser.Location = new System.Drawing.Point(10, 102);
            this.lbHumanUser.Name = "lbHumanUser";
            this.lbHumanUser.Size = new System.Drawing.Size(86, 24);
            this.lbHumanUser.Text = "Tài khoản";
            // 
            // i_CSNV_TaiKhoan
            // 
            this.i_CSNV_TaiKhoan.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.i_CSNV_TaiKhoan.Location = new System.Drawing.Point(98, 100);
            this.i_CSNV_TaiKhoan.Name = "i_CSNV_TaiKhoan";
            this.i_CSNV_TaiKhoan.Size = new System.Drawing.Size(190, 25);
            this.i_CSNV_TaiKhoan.TabIndex = 3;
            // 
            // lbHumanPass
            // 
            this.lbHumanPass.Location = new System.Drawing.Point(10, 138);
            this.lbHumanPass.Name = "lbHumanPass";
            this.lbHumanPass.Size = new System.Drawing.Size(86, 24);
            this.lbHumanPass.Text = "Mật khẩu";
            // 
            // i_CSNV_MatKhau
            // 
            this.i_CSNV_MatKhau.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.i_CSNV_MatKhau.Location = new System.Drawing.Point(98, 136);
            this.i_CSNV_MatKhau.Name = "i_CSNV_MatKhau";
            this.i_CSNV_MatKhau.Size = new System.Drawing.Size(190, 25);
            this.i_CSNV_MatKhau.TabIndex = 4;
            // 
            // lbHumanFunction
            // 
            this.lbHumanFunction.Location = new System.Drawing.Point(10, 174);
            this.lbHumanFunction.Name = "lbHumanFunction";
            this.lbHumanFunction.Size = new System.Drawing.Size(86, 24);
            this.lbHumanFunction.Text = "Chức vụ";
            // 
            // i_CSNV_ChucVu
            // 
            this.i_CSNV_ChucVu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.i_CSNV_ChucVu.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.i_CSNV_ChucVu.Location = new System.Drawing.Point(98, 172);
            this.i_CSNV_ChucVu.Name = "i_CSNV_ChucVu";
            this.i_CSNV_ChucVu.Size = new System.Drawing.Size(190, 25);
            this.i_CSNV_ChucVu.TabIndex = 5;
            // 
            // lbHumanSex
            // 
            this.lbHumanSex.Location = new System.Drawing.Point(10, 210);
            this.lbHumanSex.Name = "lbHumanSex";
            this.lbHumanSex.Size = new System.Drawing.Size(86, 24);
            this.lbHumanSex.Text = "Giới tính";
            // 
            // i_CSNV_GioiTinh
            // 
            this.i_CSNV_GioiTinh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.i_CSNV_GioiTinh.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.i_CSNV_GioiTinh.Items.AddRange(new object[] { "Nam", "Nữ" });
            this.i_CSNV_GioiTinh.Location = new System.Drawing.Point(98, 208);
            this.i_CSNV_GioiTinh.Name = "i_CSNV_GioiTinh";
            this.i_CSNV_GioiTinh.Size = new System.Drawing.Size(190, 25);
            this.i_CSNV_GioiTinh.TabIndex = 6;
            // 
            // btCSNVCapNhat
            // 
            this.btCSNVCapNhat.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btCSNVCapNhat.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btCSNVCapNhat.Location = new System.Drawing.Point(6, 266);
            this.btCSNVCapNhat.Name = "btCSNVCapNhat";
            this.btCSNVCapNhat.Size = new System.Drawing.Size(115, 37);
            this.btCSNVCapNhat.TabIndex = 7;
            this.btCSNVCapNhat.Text = "CHỈNH SỬA";
            this.btCSNVCapNhat.TextColor = System.Drawing.Color.White;
            this.btCSNVCapNhat.Click += new System.EventHandler(this.btCSNVCapNhat_Click);
            // 
            // btCSNVHuy
            // 
            this.btCSNVHuy.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btCSNVHuy.Location = new System.Drawing.Point(131, 266);
            this.btCSNVHuy.Name = "btCSNVHuy";
            this.btCSNVHuy.Size = new System.Drawing.Size(115, 37);
            this.btCSNVHuy.TabIndex = 8;
            this.btCSNVHuy.Text = "HỦY";
            this.btCSNVHuy.Click += new System.EventHandler(this.btCSNVHuy_Click);
            // 
            // tab_ChinhSuaNhanVien
            // 
            this.tab_ChinhSuaNhanVien.AttachedControl = this.tabControlPanel21;
            this.tab_ChinhSuaNhanVien.Name = "tab_ChinhSuaNhanVien";
            this.tab_ChinhSuaNhanVien.Text = "Chỉnh sửa nhân viên";
            // 
            // tab_ThongTinNhanSu
            // 
            this.tab_ThongTinNhanSu.AttachedControl = this.tabControlPanel1;
            this.tab_ThongTinNhanSu.Name = "tab_ThongTinNhanSu";
            this.tab_ThongTinNhanSu.Text = "Thông tin nhân sự";
            // 
            // tabControlPanel7
            // 
            this.tabControlPanel7.Controls.Add(this.groupBox3);
            this.tabControlPanel7.Controls.Add(this.btDoChamcong);
            this.tabControlPanel7.Controls.Add(this.btXuatExcelChamCong);
            this.tabControlPanel7.Controls.Add(this.GridViewHumanKeeper);
            this.tabControlPanel7.Controls.Add(this.gvNhanSu_ChamCong);
            this.tabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel7.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel7.Name = "tabControlPanel7";
            this.tabControlPanel7.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel7.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel7.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel7.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel7.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel7.Style.GradientAngle = 90;
            this.tabControlPanel7.TabIndex = 2;
            this.tabControlPanel7.TabItem = this.tab_DoBangChamCong;
            // 
            // gvNhanSu_ChamCong
            // 
            this.gvNhanSu_ChamCong.AllowUserToAddRows = false;
            this.gvNhanSu_ChamCong.AllowUserToDeleteRows = false;
            this.gvNhanSu_ChamCong.AllowUserToResizeRows = false;
            this.gvNhanSu_ChamCong.BackgroundColor = System.Drawing.Color.White;
            this.gvNhanSu_ChamCong.ColumnHeadersHeight = 38;
            this.gvNhanSu_ChamCong.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn63,
            this.dataGridViewTextBoxColumn64,
            this.dataGridViewTextBoxColumn65,
            this.dataGridViewTextBoxColumn66,
            this.dataGridViewTextBoxColumn67,
            this.dataGridViewTextBoxColumn68});
            this.gvNhanSu_ChamCong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvNhanSu_ChamCong.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gvNhanSu_ChamCong.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.gvNhanSu_ChamCong.Name = "gvNhanSu_ChamCong";
            this.gvNhanSu_ChamCong.ReadOnly = true;
            this.gvNhanSu_ChamCong.RowHeadersVisible = false;
            this.gvNhanSu_ChamCong.RowTemplate.Height = 32;
            this.gvNhanSu_ChamCong.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvNhanSu_ChamCong.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn63
            // 
            this.dataGridViewTextBoxColumn63.DataPropertyName = "rownumber";
            this.dataGridViewTextBoxColumn63.HeaderText = "STT";
            this.dataGridViewTextBoxColumn63.Name = "dataGridViewTextBoxColumn63";
            this.dataGridViewTextBoxColumn63.ReadOnly = true;
            this.dataGridViewTextBoxColumn63.Width = 56;
            // 
            // dataGridViewTextBoxColumn64
            // 
            this.dataGridViewTextBoxColumn64.DataPropertyName = "nameuser";
            this.dataGridViewTextBoxColumn64.HeaderText = "Tên nhân viên";
            this.dataGridViewTextBoxColumn64.Name = "dataGridViewTextBoxColumn64";
            this.dataGridViewTextBoxColumn64.ReadOnly = true;
            this.dataGridViewTextBoxColumn64.Width = 130;
            // 
            // dataGridViewTextBoxColumn65
            // 
            this.dataGridViewTextBoxColumn65.DataPropertyName = "timestart";
            this.dataGridViewTextBoxColumn65.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "dd/MM/yyyy HH:mm" };
            this.dataGridViewTextBoxColumn65.HeaderText = "TG vào";
            this.dataGridViewTextBoxColumn65.Name = "dataGridViewTextBoxColumn65";
            this.dataGridViewTextBoxColumn65.ReadOnly = true;
            this.dataGridViewTextBoxColumn65.Width = 130;
            // 
            // dataGridViewTextBoxColumn66
            // 
            this.dataGridViewTextBoxColumn66.DataPropertyName = "timeend";
            this.dataGridViewTextBoxColumn66.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle { Format = "dd/MM/yyyy HH:mm" };
            this.dataGridViewTextBoxColumn66.HeaderText = "TG ra";
            this.dataGridViewTextBoxColumn66.Name = "dataGridViewTextBoxColumn66";
            this.dataGridViewTextBoxColumn66.ReadOnly = true;
            this.dataGridViewTextBoxColumn66.Width = 130;
            // 
            // dataGridViewTextBoxColumn67
            // 
            this.dataGridViewTextBoxColumn67.DataPropertyName = "computer";
            this.dataGridViewTextBoxColumn67.HeaderText = "Máy";
            this.dataGridViewTextBoxColumn67.Name = "dataGridViewTextBoxColumn67";
            this.dataGridViewTextBoxColumn67.ReadOnly = true;
            this.dataGridViewTextBoxColumn67.Width = 110;
            // 
            // dataGridViewTextBoxColumn68
            // 
            this.dataGridViewTextBoxColumn68.DataPropertyName = "totalhour";
            this.dataGridViewTextBoxColumn68.HeaderText = "Tổng giờ";
            this.dataGridViewTextBoxColumn68.Name = "dataGridViewTextBoxColumn68";
            this.dataGridViewTextBoxColumn68.ReadOnly = true;
            this.dataGridViewTextBoxColumn68.Width = 90;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.raDayOne);
            this.groupBox3.Controls.Add(this.InputDayOnly);
            this.groupBox3.Controls.Add(this.raDayMany);
            this.groupBox3.Controls.Add(this.lbDayBegin);
            this.groupBox3.Controls.Add(this.InputDayBegin);
            this.groupBox3.Controls.Add(this.lbDayEnd);
            this.groupBox3.Controls.Add(this.InputDayEnd);
            this.groupBox3.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupBox3.Location = new System.Drawing.Point(8, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(340, 170);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Thời gian";
            // 
            // raDayOne
            // 
            this.raDayOne.Checked = true;
            this.raDayOne.Location = new System.Drawing.Point(12, 26);
            this.raDayOne.Name = "raDayOne";
            this.raDayOne.Size = new System.Drawing.Size(95, 24);
            this.raDayOne.TabIndex = 0;
            this.raDayOne.TabStop = true;
            this.raDayOne.Text = "Một ngày";
            // 
            // InputDayOnly
            // 
            this.InputDayOnly.CustomFormat = "dd/MM/yyyy";
            this.InputDayOnly.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.InputDayOnly.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.InputDayOnly.Location = new System.Drawing.Point(120, 26);
            this.InputDayOnly.Name = "InputDayOnly";
            this.InputDayOnly.Size = new System.Drawing.Size(200, 25);
            this.InputDayOnly.TabIndex = 1;
            // 
            // raDayMany
            // 
            this.raDayMany.Location = new System.Drawing.Point(12, 60);
            this.raDayMany.Name = "raDayMany";
            this.raDayMany.Size = new System.Drawing.Size(110, 24);
            this.raDayMany.TabIndex = 2;
            this.raDayMany.Text = "Nhiều ngày";
            // 
            // lbDayBegin
            // 
            this.lbDayBegin.Location = new System.Drawing.Point(30, 94);
            this.lbDayBegin.Name = "lbDayBegin";
            this.lbDayBegin.Size = new System.Drawing.Size(80, 24);
            this.lbDayBegin.Text = "Từ ngày";
            // 
            // InputDayBegin
            // 
            this.InputDayBegin.CustomFormat = "dd/MM/yyyy";
            this.InputDayBegin.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.InputDayBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.InputDayBegin.Location = new System.Drawing.Point(120, 94);
            this.InputDayBegin.Name = "InputDayBegin";
            this.InputDayBegin.Size = new System.Drawing.Size(200, 25);
            this.InputDayBegin.TabIndex = 3;
            // 
            // lbDayEnd
            // 
            this.lbDayEnd.Location = new System.Drawing.Point(30, 128);
            this.lbDayEnd.Name = "lbDayEnd";
            this.lbDayEnd.Size = new System.Drawing.Size(80, 24);
            this.lbDayEnd.Text = "Đến ngày";
            // 
            // InputDayEnd
            // 
            this.InputDayEnd.CustomFormat = "dd/MM/yyyy";
            this.InputDayEnd.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.InputDayEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.InputDayEnd.Location = new System.Drawing.Point(120, 128);
            this.InputDayEnd.Name = "InputDayEnd";
            this.InputDayEnd.Size = new System.Drawing.Size(200, 25);
            this.InputDayEnd.TabIndex = 4;
            // 
            // btDoChamcong
            // 
            this.btDoChamcong.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btDoChamcong.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btDoChamcong.Location = new System.Drawing.Point(8, 186);
            this.btDoChamcong.Name = "btDoChamcong";
            this.btDoChamcong.Size = new System.Drawing.Size(160, 37);
            this.btDoChamcong.TabIndex = 2;
            this.btDoChamcong.Text = "DÒ CHẤM CÔNG";
            this.btDoChamcong.TextColor = System.Drawing.Color.White;
            this.btDoChamcong.Click += new System.EventHandler(this.btDoChamcong_Click);
            // 
            // btXuatExcelChamCong
            // 
            this.btXuatExcelChamCong.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btXuatExcelChamCong.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btXuatExcelChamCong.Location = new System.Drawing.Point(178, 186);
            this.btXuatExcelChamCong.Name = "btXuatExcelChamCong";
            this.btXuatExcelChamCong.Size = new System.Drawing.Size(170, 37);
            this.btXuatExcelChamCong.TabIndex = 3;
            this.btXuatExcelChamCong.Text = "XUẤT EXCEL";
            this.btXuatExcelChamCong.TextColor = System.Drawing.Color.White;
            this.btXuatExcelChamCong.Click += new System.EventHandler(this.btXuatExcelChamCong_Click);
            // 
            // GridViewHumanKeeper
            // 
            this.GridViewHumanKeeper.AllowUserToAddRows = false;
            this.GridViewHumanKeeper.AllowUserToDeleteRows = false;
            this.GridViewHumanKeeper.AllowUserToResizeRows = false;
            this.GridViewHumanKeeper.BackgroundColor = System.Drawing.Color.White;
            this.GridViewHumanKeeper.ColumnHeadersHeight = 34;
            this.GridViewHumanKeeper.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column9,
            this.Column10});
            this.GridViewHumanKeeper.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridViewHumanKeeper.Location = new System.Drawing.Point(8, 232);
            this.GridViewHumanKeeper.MultiSelect = false;
            this.GridViewHumanKeeper.Name = "GridViewHumanKeeper";
            this.GridViewHumanKeeper.ReadOnly = true;
            this.GridViewHumanKeeper.RowHeadersVisible = false;
            this.GridViewHumanKeeper.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridViewHumanKeeper.Size = new System.Drawing.Size(340, 360);
            this.GridViewHumanKeeper.TabIndex = 4;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "id";
            this.Column8.HeaderText = "Mã thẻ";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 100;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "account";
            this.Column9.HeaderText = "Họ tên";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 130;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "nameuser";
            this.Column10.HeaderText = "Tài khoản";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 100;
            // 
            // tab_DoBangChamCong
            // 
            this.tab_DoBangChamCong.AttachedControl = this.tabControlPanel7;
            this.tab_DoBangChamCong.Name = "tab_DoBangChamCong";
            this.tab_DoBangChamCong.Text = "Đo bảng chấm công";
            // 
            // PersonnelInformationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "PersonnelInformationForm";
            this.Text = "PersonnelInformationForm";
            this.featureHost.ResumeLayout(false);
            this.featureHeader.ResumeLayout(false);
            this.tabControNS.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewHuman)).EndInit();
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            this.GridViewNVMenuStrip.ResumeLayout(false);
            this.tabControl8.ResumeLayout(false);
            this.tabControlPanel16.ResumeLayout(false);
            this.g_TNV.ResumeLayout(false);
            this.tabControlPanel21.ResumeLayout(false);
            this.tabControlPanel22.ResumeLayout(false);
            this.g_ChinhSuaNhanVien.ResumeLayout(false);
            this.tabControlPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvNhanSu_ChamCong)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewHumanKeeper)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
